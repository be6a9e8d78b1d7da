/*
 * Adds a required text UomType column to the UOM table on upgrade and sets every existing row to
 * 'global'; downgrade removes the column again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Extensions;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251209153857_AddUomTypeToUOM")]
    public partial class AddUomTypeToUOM : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // 1. Thêm cột với giá trị mặc định non-NULL
            migrationBuilder.AddColumn<string>(
                name: "UomType",
                table: "UOM",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // The empty default exists only so the NOT NULL column can be added to a table that
            // already has rows; this update then overwrites that value on every existing row.
            migrationBuilder.Sql(@"
                UPDATE UOM
                SET UomType = 'global'
            ");
            
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any per-row UomType values.
            migrationBuilder.DropColumn(
                name: "UomType",
                table: "UOM");
        }
    }
}
