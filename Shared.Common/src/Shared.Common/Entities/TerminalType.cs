/*
 * A terminal type, identified by a code and a name.
 */
namespace Shared.Common.Entities;

public class TerminalType : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
