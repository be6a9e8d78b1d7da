/*
 * Adds a required integer SortOrder column to the ProductionRunSupplies table when this migration
 * is applied.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20250722115816_AddSortOrderToProductionRunSupply")]
public partial class AddSortOrderToProductionRunSupply : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Existing rows all get 0, since SQLite can only add a NOT NULL column to a table that has
        // rows if the column has a non-null default.
        migrationBuilder.AddColumn<int>(name: "SortOrder", table: "ProductionRunSupplies", nullable: false, defaultValue: 0);
    }
}
