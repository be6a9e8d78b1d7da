/*
 * Copies each product's EggProductionSystemId onto lots that have none yet but do have an
 * EggProducerCode and a ProductId; rolling back leaves the copied values in place.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250808110012_BackfillEggProductionSystemIdFromProductInLot")]
    public partial class BackfillEggProductionSystemIdFromProductInLot : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only rows still NULL are touched, so rerunning changes nothing; the repeated
            // subquery limits the update to lots whose product exists and has a value, e.g. a lot
            // with ProductId 5 takes product 5's system id 2.
            migrationBuilder.Sql(@"
                UPDATE Lots
                SET EggProductionSystemId = (
                    SELECT Products.EggProductionSystemId
                    FROM Products
                    WHERE Products.Id = Lots.ProductId
                      AND Products.EggProductionSystemId IS NOT NULL
                )
                WHERE EggProductionSystemId IS NULL
                  AND EggProducerCode IS NOT NULL
                  AND ProductId IS NOT NULL
                  AND (
                      SELECT Products.EggProductionSystemId
                      FROM Products
                      WHERE Products.Id = Lots.ProductId
                        AND Products.EggProductionSystemId IS NOT NULL
                  ) IS NOT NULL;
            ");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No-op: backfilling is safe to leave as-is on rollback.
        }
    }
}
