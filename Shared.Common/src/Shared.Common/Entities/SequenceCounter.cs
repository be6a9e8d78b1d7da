/*
 * Holds the next number of a sequence for one scope, narrowed by scope type, scope key hash,
 * series, date or destination location, and carries the ConcurrencyVersion that
 * IHasConcurrencyVersion requires.
 */
using Shared.Common.Enums;
using Shared.Common.Interfaces;

namespace Shared.Common.Entities;

public class SequenceCounter : BaseDbEntity, IHasConcurrencyVersion
{
    public SequenceScopeTypeCode SequenceScopeTypeCode { get; set; }
    public byte[]? ScopeKeyHash { get; set; }
    public Guid? SeriesId { get; set; }
    public DateTime? Date { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public long NextNumber { get; set; }
    public int ConcurrencyVersion { get; set; }
}
