/*
 * Sequence scope kinds Lot, Sscc and Lpn, valued 0 to 2 by declaration order.
 */
namespace Shared.Common.Enums;

public enum SequenceScopeTypeCode
{
    Lot,
    Sscc,
    Lpn
}
