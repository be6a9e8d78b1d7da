/*
 * Seeds four egg size bands, S to XL, each with a weight range.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
namespace Shared.Data.Seeds;

internal class EggSizeSeed
{
    public static void Seed(ModelBuilder modelBuilder)
    {
        // Each band's MinWeight equals the previous band's MaxWeight, so a weight of exactly 53.0
        // or 63.0 sits on a shared edge and falls into whichever band the comparing code picks;
        // XL's null MaxWeight leaves it open above 73.0.
        modelBuilder.Entity<EggSize>()
            .HasData(
                new EggSize { Id = new Guid("3b977cc0-9196-4b79-91f7-bf2ddf70b290"), Code = "S", Name = "Pequeno", MinWeight = 0.0m, MaxWeight = 53.0m },
                new EggSize { Id = new Guid("09c7dd48-541f-4172-b4b9-d6a42c5b5f0b"), Code = "M", Name = "Médio", MinWeight = 53.0m, MaxWeight = 63.0m },
                new EggSize { Id = new Guid("d617c125-032b-4c5e-b25d-15ed69346c68"), Code = "L", Name = "Grande", MinWeight = 63.0m, MaxWeight = 73.0m },
                new EggSize { Id = new Guid("50022f69-ad05-428a-8db4-7a474164bbf0"), Code = "XL", Name = "Gigante", MinWeight = 73.0m, MaxWeight = null }
            );
    }
}
