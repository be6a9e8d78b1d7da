/*
 * Entity Framework Core migration for AppDbContext that adds an optional string column,
 * LicensePlate, to the Documents table.
 */
namespace Migrations.Sqlite.Data.Migrations;

using Microsoft.EntityFrameworkCore.Migrations;


/// <inheritdoc />
[Microsoft.EntityFrameworkCore.Infrastructure.DbContextAttribute(typeof(Shared.Data.DbContexts.AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.MigrationAttribute("20251008141305_AddLicensePlateToDocument")]
public partial class AddLicensePlateToDocument : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Nullable, so rows already in Documents get null and the column can be added without a
        // default value.
        migrationBuilder.AddColumn<string>(name: "LicensePlate", table: "Documents", nullable: true);
    }
}
