/*
 * Entity Framework Core migration for the SQLite AppDbContext that, when applied, adds a required
 * boolean CanSupplyProductionComponents column to the Locations table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable CA1861 // Avoid constant arrays as arguments

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20250729171445_AddCanSupplyProductionComponentsToDocument")]
public partial class AddCanSupplyProductionComponentsToDocument : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // The column is non-nullable, so the false default fills it for every existing row and
        // lets the column be added to a table that already holds data.
        migrationBuilder.AddColumn<bool>(name: "CanSupplyProductionComponents", table: "Locations", nullable: false, defaultValue: false);
    }
}
