/*
 * Wraps an infeed type code; List builds one record per enum value, in Enum.GetValues order.
 */
using Shared.Common.Enums;

namespace Shared.Common.Models;

public sealed record InfeedType(InfeedTypeCode Code)
{
    public static List<InfeedType> List() => Enum.GetValues<InfeedTypeCode>().Select(FromCode).ToList();

    public static InfeedType FromCode(InfeedTypeCode code) => new(code);
}
