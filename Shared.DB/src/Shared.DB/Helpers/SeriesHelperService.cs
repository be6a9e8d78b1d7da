using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;

namespace Shared.Common.Helpers;

/// <summary>
/// Finds the production series of an egg grader from its terminals.
/// </summary>
public class SeriesHelperService(AppDbContext dbContext)
{
    /// <summary>The series of the terminal that works the egg grader (an active one first).</summary>
    public async Task<Series> DeduceProductionSeriesAsync(Guid eggGraderId)
    {
        // Terminals that are deleted or have no series are skipped. Descending on IsActive puts
        // true before false, so an inactive terminal's series is used only when no active one has
        // a series.
        return await dbContext.Terminals.AsNoTracking()
                   .Where(t => t.EggGraderId == eggGraderId && !t.IsDeleted && t.Series != null)
                   .OrderByDescending(t => t.IsActive)
                   .Select(t => t.Series!)
                   .FirstOrDefaultAsync()
               ?? throw new Exception("Nenhuma série configurada no terminal da classificadora");
    }
}
