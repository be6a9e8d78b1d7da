/*
 * Seeds one base unit of measure with factor 1 and global type, keyed by the fixed UOM.BaseUnitId
 * so migrations insert it.
 */
using Microsoft.EntityFrameworkCore;
using Data.Entities.Enums;
using Shared.Common.Entities;

namespace Shared.Data.Seeds;

internal static class UOMSeed
{
    public static void Seed(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<UOM>().HasData
        (
            new UOM { Id = UOM.BaseUnitId, Code = "UN", Name = "Unidade", Factor = 1, UomType = UomType.Global }
        );
    }
}
