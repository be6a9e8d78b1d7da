using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

// The box codes come with the box confirmation jobs (ConfirmBoxManualAsync, ConfirmBoxSimulatedAsync), not written yet.
public class ProductionRunBoxRepository(AppDbContext dbContext) : Repository<ProductionRunBox>(dbContext), IProductionRunBoxRepository
{
    public Task<string> GetNextManualBoxCodeAsync() => throw new NotImplementedException();

    public Task<string> GetNextSimulatedBoxCodeAsync() => throw new NotImplementedException();
}
