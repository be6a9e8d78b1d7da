/*
 * An EF Core migration against AppDbContext that renames one column of the Documents table. Up
 * applies the rename, and Down reverses it, so rolling back restores the earlier schema.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250812102043_RenameProductionLotToProductionLotCodeInDocument")]
    public partial class RenameProductionLotToProductionLotCodeInDocument : Migration
    {
        /// <summary>
        /// ProductionLot을 ProductionLotCode로 변경
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps the values already stored in the column, whereas dropping it and
            // adding a new one would lose them.
            migrationBuilder.RenameColumn(
                name: "ProductionLot",
                table: "Documents",
                newName: "ProductionLotCode");
        }

        /// <summary>
        /// ProductionLotCode를 ProductionLot으로 변경
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This mirrors Up with the two names swapped. Any mismatch would leave the schema out
            // of step with the previous migration's model after a rollback.
            migrationBuilder.RenameColumn(
                name: "ProductionLotCode",
                table: "Documents",
                newName: "ProductionLot");
        }
    }
}
