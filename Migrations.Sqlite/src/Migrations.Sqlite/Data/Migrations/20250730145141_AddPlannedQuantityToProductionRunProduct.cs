/*
 * An Entity Framework Core migration for the AppDbContext model that, when applied, adds a
 * required PlannedQuantity floating-point column to the ProductionRunProducts table.
 */
#pragma warning disable CA1814 // Use jagged arrays

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250730145141_AddPlannedQuantityToProductionRunProduct")]
    public partial class AddPlannedQuantityToProductionRunProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need a value: each one gets 0.0 when
            // the column is added.
            migrationBuilder.AddColumn<double>(name: "PlannedQuantity", table: "ProductionRunProducts", nullable: false, defaultValue: 0.0);
        }
    }
}
