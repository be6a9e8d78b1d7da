/*
 * A user account with username, name, stored password hash and active flag.
 */
namespace Shared.Common.Entities;

public class User : BaseDbEntity
{
    public string Username { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string PasswordHash { get; set; } = string.Empty;
    public bool IsActive { get; set; }
}
