/*
 * A box repository that also issues the next manual and simulated box codes.
 */
using Shared.Common.Entities;

namespace Shared.DB.Interfaces;

public interface IProductionRunBoxRepository : IRepository<ProductionRunBox>
{
    Task<string> GetNextManualBoxCodeAsync();
    Task<string> GetNextSimulatedBoxCodeAsync();
}
