/*
 * Allocates next numbers: lot numbers from a production date, SSCC numbers from a GS1 prefix and
 * extension digit, LPN numbers from a series, location and date.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ISequenceCounterService
{
    Task<long> AllocateNextLotNumberAsync(DateTime productionDate);
    Task<long> AllocateNextSsccNumberAsync(string gs1Prefix, int extensionDigit);
    Task<long> AllocateNextLpnNumberAsync(Series series, Location location, DateTime date);
}
