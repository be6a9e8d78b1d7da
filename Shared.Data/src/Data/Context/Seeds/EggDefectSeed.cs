/*
 * Seeds the two egg defect rows, dirty and cracked, with Ids from EggDefect constants so other
 * code can refer to them by Id.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;

namespace Shared.Data.Seeds;

internal static class EggDefectSeed
{
    public static void Seed(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<EggDefect>().HasData
        (
            new EggDefect { Id = EggDefect.DirtyId, Code = "dirty", Name = "Sujo" },
            new EggDefect { Id = EggDefect.CrackedId, Code = "cracked", Name = "Fissurado" }
        );
    }
}
