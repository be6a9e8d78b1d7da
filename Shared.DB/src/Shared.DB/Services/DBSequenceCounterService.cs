/*
 * Hands out sequential numbers for lots, SSCCs and LPNs, each drawn from its own counter row found
 * by a hash of the scope's parts. The three public methods only choose which parts make up the
 * scope. AllocateAsync increments the matching row inside the database, creates the row on the
 * scope's first use, and reads the number back, all within one transaction.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.DB.Services;

public class DBSequenceCounterService(AppDbContext dbContext, IRepository<SequenceCounter> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<SequenceCounter>(dbContext, repository, entityEventStore), ISequenceCounterService
{
    /// <summary>Lot numbers run per production date.</summary>
    public Task<long> AllocateNextLotNumberAsync(DateTime productionDate) =>
        AllocateAsync(SequenceScopeTypeCode.Lot, productionDate.Date, null, null, null, null);

    /// <summary>
    /// The prefix and extension digit only reach the scope hash; the counter row created for a new
    /// scope stores neither of them.
    /// </summary>
    public Task<long> AllocateNextSsccNumberAsync(string gs1Prefix, int extensionDigit) =>
        AllocateAsync(SequenceScopeTypeCode.Sscc, null, null, null, gs1Prefix, extensionDigit);

    /// <summary>
    /// Cutting the date to midnight keeps every time of one day on a single counter.
    /// </summary>
    public Task<long> AllocateNextLpnNumberAsync(Series series, Location location, DateTime date) =>
        AllocateAsync(SequenceScopeTypeCode.Lpn, date.Date, location.Id, series.Id, null, null);

    /// <summary>
    /// Hands out the next number (from 1) of the scope's counter, which is made on its first use. The counter moves
    /// on in the database itself, so two callers never get the same number.
    /// </summary>
    private async Task<long> AllocateAsync(SequenceScopeTypeCode scopeType, DateTime? date, Guid? locationId, Guid? seriesId, string? gs1Prefix, int? extensionDigit)
    {
        var hash = SequenceCounterUtil.HashScopeKey(SequenceCounterUtil.BuildScopeKey(scopeType, date, locationId, seriesId, gs1Prefix, extensionDigit));
        var counter = _dbContext.Set<SequenceCounter>().Where(c => c.ScopeKeyHash == hash && !c.IsDeleted);

        // When the caller already has a transaction open, it is joined and committing is left to
        // the caller. Otherwise a serializable transaction is opened here, and disposing it rolls
        // it back if the method fails before committing.
        using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync(System.Data.IsolationLevel.Serializable) : null;
        var moved = await counter.ExecuteUpdateAsync(s => s
            .SetProperty(c => c.NextNumber, c => c.NextNumber + 1)
            .SetProperty(c => c.ConcurrencyVersion, c => c.ConcurrencyVersion + 1)
            .SetProperty(c => c.UpdatedAt, DateTime.UtcNow));
        if (moved == 0)
        {
            // No live row matched the hash, so this is the scope's first number. Storing 2 makes
            // the read below return 1, just as a moved row now holding 6 returns 5.
            await _repository.AddAsync(new SequenceCounter
            {
                SequenceScopeTypeCode = scopeType,
                ScopeKeyHash = hash,
                Date = date,
                DestinationLocationId = locationId,
                SeriesId = seriesId,
                NextNumber = 2
            });
        }

        var number = await counter.Select(c => c.NextNumber).FirstAsync() - 1;
        if (transaction != null)
        {
            await transaction.CommitAsync();
        }
        return number;
    }
}
