/*
 * A database migration that fills in StockMovementType on PackagingMaterialAllocations rows where
 * it is null or an empty string, setting those rows to 'usePackaging'.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250530040006_UpdatePackagingMaterialAllocationStockMovementType")]
    public partial class UpdatePackagingMaterialAllocationStockMovementType : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Rows that already hold a non-empty value are left unchanged, so running this again
            // alters nothing; a row holding '' becomes 'usePackaging'.
            migrationBuilder.Sql("UPDATE PackagingMaterialAllocations SET StockMovementType = 'usePackaging' WHERE StockMovementType IS NULL OR StockMovementType = '';");
        }

        /// <summary>
        /// Does no setup of its own; EF Core creates migration classes through a public
        /// parameterless constructor.
        /// </summary>
        public UpdatePackagingMaterialAllocationStockMovementType()
        {
        }
    }
}
