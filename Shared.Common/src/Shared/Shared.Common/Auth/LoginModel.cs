/*
 * Username and password pair; both must be set when the object is created.
 */
namespace Shared.Auth;

public class LoginModel
{
    public required string Username { get; set; }

    public required string Password { get; set; }
}
