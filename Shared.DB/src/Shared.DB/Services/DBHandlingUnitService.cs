/*
 * Handling units get the shared entity operations plus one lookup. FindByLabelCodeAsync asks the
 * repository for the unit whose HandlingUnitIdentifier equals the given code, with optional
 * navigation paths.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBHandlingUnitService(AppDbContext dbContext, IRepository<HandlingUnit> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<HandlingUnit>(dbContext, repository, entityEventStore), IHandlingUnitService
{
    /// <summary>The handling unit whose label (its identifier) reads the code.</summary>
    public Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode, string[]? includes = null) =>
        _repository.FindByAsync(h => h.HandlingUnitIdentifier, labelCode, includes);
}
