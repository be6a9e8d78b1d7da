/*
 * Entity Framework Core migration that adds a Gln string column to the Companies table.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251007153905_AddGlnToCompany")]
public partial class AddGlnToCompany : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Making the column nullable lets existing company rows take null without needing a
        // default value.
        migrationBuilder.AddColumn<string>(name: "Gln", table: "Companies", nullable: true);
    }
}
