namespace Shared.Common.Entities;

public class TerminalType : BaseDbEntity
{
}
