using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <summary>
/// One-time backfill that resets Products.DefaultSalesUOMId to the product's UOMId
/// whenever it does not match any non-deleted ProductUoms row of that product.
/// </summary>
[DbContext(typeof(AppDbContext))]
[Migration("20251222104432_BackfillDefaultSalesUOMId")]
public partial class BackfillDefaultSalesUOMId : Migration {
    protected override void Up(MigrationBuilder migrationBuilder) {
        // A NULL DefaultSalesUOMId or UOMId fails the <> test, so that row is left unchanged.
        // Soft-deleted ProductUoms rows never count as a match.
        migrationBuilder.Sql(@"
                UPDATE Products
                SET DefaultSalesUOMId = UOMId
                WHERE DefaultSalesUOMId <> UOMId
                  AND NOT EXISTS (
                    SELECT 1
                    FROM ProductUoms
                    WHERE ProductUoms.ProductId = Products.Id
                      AND ProductUoms.IsDeleted = 0
                      AND ProductUoms.UOMId = Products.DefaultSalesUOMId
                  );
            ");

        // Irreversible data backfill (no-op on rollback)
    }

    /// <summary>
    /// The overwritten DefaultSalesUOMId values are not saved anywhere, so they cannot be restored.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder) {
    }
}
