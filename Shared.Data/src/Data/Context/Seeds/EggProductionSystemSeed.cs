/*
 * Seeds the four egg production systems with fixed GUID Ids and integer codes 0 to 3.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
namespace Shared.Data.Seeds;

internal class EggProductionSystemSeed
{
    public static void Seed(ModelBuilder modelBuilder)
    {
        // Code is numeric here, unlike the string codes in the other lookup seeds, and runs 0, 1,
        // 2, 3 in the order Biológico, Ar Livre, Solo, Gaiolas Melhoradas.
        modelBuilder.Entity<EggProductionSystem>()
            .HasData(
                new EggProductionSystem { Id = new Guid("22d00a39-55a7-40c9-9b3d-725ee3cc0e26"), Code = 0, Name = "Biológico" },
                new EggProductionSystem { Id = new Guid("0bd5ca39-2d49-4a13-a272-00b17d92e2d2"), Code = 1, Name = "Ar Livre" },
                new EggProductionSystem { Id = new Guid("0b895690-9c81-48ea-a8c0-8209c86b3baa"), Code = 2, Name = "Solo" },
                new EggProductionSystem { Id = new Guid("1ff59cca-cda7-49c8-aad9-bceb0e667323"), Code = 3, Name = "Gaiolas Melhoradas" }
            );
    }
}
