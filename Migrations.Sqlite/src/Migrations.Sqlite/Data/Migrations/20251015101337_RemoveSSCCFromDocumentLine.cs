/*
 * An Entity Framework Core migration for SQLite that removes the SSCC column from DocumentLines on
 * upgrade and restores the column on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;

#nullable disable
namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251015101337_RemoveSSCCFromDocumentLine")]
public partial class RemoveSSCCFromDocumentLine : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(name: "SSCC", table: "DocumentLines");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // A default value is needed because the column is non-nullable and rows already in the
        // table must get a value. Data dropped by Up is not recovered.
        migrationBuilder.AddColumn<string>(name: "SSCC",
                                                table: "DocumentLines",
                                                type: "TEXT",
                                                nullable: false,
                                                defaultValue: "");

    }
}
