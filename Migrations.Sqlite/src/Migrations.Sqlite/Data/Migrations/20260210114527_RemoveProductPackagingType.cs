/*
 * Removes the product packaging type from the schema: first the foreign key, index and column on
 * ProductPackagings that point to it, then the ProductPackagingTypes table itself. Down is empty.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <summary>The SQL Server migration of the same name, which the SQLite migrations lack.</summary>
[DbContext(typeof(AppDbContext))]
[Migration("20260210114527_RemoveProductPackagingType")]
public partial class RemoveProductPackagingType : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropForeignKey(name: "FK_ProductPackagings_ProductPackagingTypes_ProductPackagingTypeId", table: "ProductPackagings");
        migrationBuilder.DropIndex(name: "IX_ProductPackagings_ProductPackagingTypeId", table: "ProductPackagings");
        // The index is dropped before its column, and the column and its foreign key before the
        // table they reference.
        migrationBuilder.DropColumn(name: "ProductPackagingTypeId", table: "ProductPackagings");
        migrationBuilder.DropTable(name: "ProductPackagingTypes");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}
