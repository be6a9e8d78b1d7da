/*
 * An Entity Framework Core migration for SQLite that resets a product's default purchase unit to
 * its base unit when no live product-unit row backs the current default.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20251222102721_BackfillDefaultPurchaseUOMId")]
public partial class BackfillDefaultPurchaseUOMId : Migration
{
    /// <summary>
    /// Example: a product with UOMId 1 and DefaultPurchaseUOMId 5, and no undeleted ProductUoms row
    /// for unit 5, is set to 1. Rows whose default is NULL are skipped, because NULL &lt;&gt; UOMId
    /// is not true in SQL.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Only backfill DefaultPurchaseUOMId=UOMId for products where no active product UoM entry
        // exists for the current DefaultPurchaseUOMId.
        migrationBuilder.Sql(@"
                UPDATE Products
                SET DefaultPurchaseUOMId = UOMId
                WHERE DefaultPurchaseUOMId <> UOMId
                  AND NOT EXISTS (
                    SELECT 1
                    FROM ProductUoms
                    WHERE ProductUoms.ProductId = Products.Id
                      AND ProductUoms.IsDeleted = 0
                      AND ProductUoms.UOMId = Products.DefaultPurchaseUOMId
                  );
            ");
    }

    /// <summary>
    /// Reverting changes nothing, as the overwritten default values are not stored.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}
