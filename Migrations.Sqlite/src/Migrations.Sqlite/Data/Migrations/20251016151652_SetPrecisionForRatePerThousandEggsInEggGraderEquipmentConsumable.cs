/*
 * Moves the RatePerThousandEggs column of EggGraderEquipmentConsumables between TEXT and NUMERIC
 * storage for a decimal property: Up applies precision 18 and scale 6, and Down restores plain
 * TEXT.
 */
#pragma warning disable CA1861 // Avoid constant arrays as arguments

using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251016151652_SetPrecisionForRatePerThousandEggsInEggGraderEquipmentConsumable")]
    public partial class SetPrecisionForRatePerThousandEggsInEggGraderEquipmentConsumable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Precision 18 with scale 6 leaves 12 digits before the point and 6 after, so
            // 123456789012.123456 fits; the column stays non-nullable.
            migrationBuilder.AlterColumn<decimal>(
                name: "RatePerThousandEggs",
                table: "EggGraderEquipmentConsumables",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "TEXT");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The old precision and scale describe the NUMERIC column being replaced, so the
            // rollback drops them and returns to unconstrained TEXT.
            migrationBuilder.AlterColumn<decimal>(
                name: "RatePerThousandEggs",
                table: "EggGraderEquipmentConsumables",
                type: "TEXT",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);
        }
    }
}
