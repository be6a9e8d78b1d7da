/*
 * Handling unit identifier schemes with fixed values: Lpn is 0, Sscc is 1.
 */
namespace Shared.Common.Enums;

public enum HandlingUnitIdentifierScheme
{
    Lpn = 0,
    Sscc = 1
}
