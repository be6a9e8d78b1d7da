using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251016151652_SetPrecisionForRatePerThousandEggsInEggGraderEquipmentConsumable")]
    public partial class SetPrecisionForRatePerThousandEggsInEggGraderEquipmentConsumable : Migration
    {
    }
}
