/*
 * Egg producer kinds Internal and External, valued 0 and 1 by declaration order.
 */
namespace Shared.Common.Enums;

public enum EggProducerTypeCode
{
    Internal,
    External
}
