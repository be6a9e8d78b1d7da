using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

/// <summary>
/// Boxes of the production runs. Boxes labelled without the grader's robot take codes of their own: "M" (confirmed
/// manually) or "S" (simulated labelling) followed by a 9-digit number, one more than the last of its kind.
/// </summary>
public class ProductionRunBoxRepository(AppDbContext dbContext) : Repository<ProductionRunBox>(dbContext), IProductionRunBoxRepository
{
    /// <summary>
    /// All codes have a fixed width: one prefix letter plus nine digits.
    /// </summary>
    private const int Digits = 9;

    public Task<string> GetNextManualBoxCodeAsync() => GetNextBoxCodeAsync("M");

    public Task<string> GetNextSimulatedBoxCodeAsync() => GetNextBoxCodeAsync("S");

    private async Task<string> GetNextBoxCodeAsync(string prefix)
    {
        // Only codes of exactly the prefix plus 9 characters count. At a fixed width, the string
        // maximum is also the numeric one; for example, M000000041 sorts above M000000009.
        var last = await _dbContext.ProductionRunBoxes.AsNoTracking()
            .Where(b => b.BoxCode.StartsWith(prefix) && b.BoxCode.Length == prefix.Length + Digits)
            .MaxAsync(b => (string?)b.BoxCode);
        // With no code yet, or a tail that does not parse, numbering starts at 1, giving
        // M000000001. M000000041 gives M000000042.
        var number = last is not null && long.TryParse(last[prefix.Length..], out var n) ? n + 1 : 1;
        return prefix + number.ToString($"D{Digits}");
    }
}
