/*
 * Lets the Terminals table's LocationId column hold null values, so a terminal row no longer needs
 * a location.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20250408115254_MakeLocationIdNullableInTerminal")]
public partial class MakeLocationIdNullableInTerminal : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Only nullability changes; the type stays Guid, and oldClrType with oldNullable record
        // the former non-null shape the alteration starts from.
        migrationBuilder.AlterColumn<Guid>(name: "LocationId", table: "Terminals", nullable: true, oldClrType: typeof(Guid), oldNullable: false);
    }
}
