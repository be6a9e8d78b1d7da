/*
 * Lists egg producers, optionally narrowed by an EggProducerFilter.
 */
using Shared.Common.Filters;
using Shared.Common.Models;

namespace Shared.Interfaces;

public interface IEggProducerService
{
    Task<List<EggProducer>> GetAllAsync(EggProducerFilter? filter = null);
}
