/*
 * An Entity Framework Core migration for the SQLite database that renames one table while keeping
 * its rows, with Down renaming it back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250703165948_RenameProductionRunProductionToProductionRunProcutionOrder")]
    public partial class RenameProductionRunProductionToProductionRunProcutionOrder : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming rather than dropping and recreating keeps the existing rows.
            migrationBuilder.RenameTable(
                name: "ProductionRunProductions",
                newName: "ProductionRunProductionOrders");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Swaps the names used in Up exactly, so a rollback restores the earlier table name.
            migrationBuilder.RenameTable(
                name: "ProductionRunProductionOrders",
                newName: "ProductionRunProductions");
        }
    }
}
