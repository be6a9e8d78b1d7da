/*
 * Requirement levels None, Optional and Required with fixed values 0, 1 and 2.
 */
namespace Shared.Common.Enums;

public enum PropertyRequirement
{
    None = 0,
    Optional = 1,
    Required = 2
}
