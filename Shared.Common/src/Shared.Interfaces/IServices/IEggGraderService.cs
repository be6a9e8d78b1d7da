/*
 * Defines egg grader lookup, listing, paging, saving, deletion and consumable loading, plus a
 * default lookup that accepts either an id or a code.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IEggGraderService
{
    Task<EggGrader?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<EggGrader?> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<EggGrader>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggGrader>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<List<EggGrader>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<Guid> AddAsync(EggGrader eggGrader);
    Task<Guid> UpdateAsync(EggGrader eggGrader);
    Task<Guid> SaveAsync(EggGrader eggGrader);
    Task<bool> DeleteAsync(EggGrader eggGrader);
    Task LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevel);

    /// <summary>
    /// The id lookup runs only when the text parses as a Guid, and the code lookup runs whenever
    /// nothing was found yet. For example, "G01" goes straight to FindByCodeAsync("G01"), while a
    /// Guid with no id match is also searched as a code.
    /// </summary>
    public async Task<EggGrader?> FindEggGraderByIdOrCode(string idOrCode)
    {
        var isGuid = Guid.TryParse(idOrCode, out var guid);
        EggGrader? result = null;

        if (isGuid)
        {
            result = await FindByIdAsync(guid);
        }

        if (result == null)
        {
            result = await FindByCodeAsync(idOrCode);
        }

        return result;
    }
}
