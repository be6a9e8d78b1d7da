/*
 * Removes product categories from the SQLite schema: Up first drops the ProductCategoryId column
 * from Products, then drops the ProductCategories table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250903170644_RemoveProductCategory")]
public partial class RemoveProductCategory : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // On SQLite, EF Core performs this column drop by rebuilding the Products table.
        migrationBuilder.DropColumn(name: "ProductCategoryId", table: "Products");
        // This runs after the column drop, so Products no longer has ProductCategoryId when
        // ProductCategories is removed.
        migrationBuilder.DropTable(name: "ProductCategories");
    }
}
