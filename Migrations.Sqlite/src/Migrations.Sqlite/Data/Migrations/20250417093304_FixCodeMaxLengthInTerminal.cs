/*
 * An Entity Framework Core migration for the application's database context that, when applied,
 * sets the Terminals table's Code column to a nullable string with a 50-character maximum.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;

namespace Migrations.Sqlite.Data.Migrations;

[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20250417093304_FixCodeMaxLengthInTerminal")]
public partial class FixCodeMaxLengthInTerminal : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Because no oldMaxLength is given, the previous column is described as an unbounded
        // nullable string, and nullability stays the same on both sides.
        migrationBuilder.AlterColumn<string>(name: "Code", table: "Terminals", maxLength: 50, nullable: true, oldClrType: typeof(string), oldNullable: true);
    }
}
