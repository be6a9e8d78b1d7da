/*
 * Adds two optional links to packaging material allocation rows: one to a product packaging row
 * and one to an output lot. Each link goes through the same three steps in order: add a nullable
 * Guid column, index it, then add a foreign key to the target table's Id.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20260303103803_AddProductPackagingIdAndOutputLotIdToPackagingMaterialAllocation")]
    public partial class AddProductPackagingIdAndOutputLotIdToPackagingMaterialAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so rows already in the table get null instead of needing a
            // default value.
            migrationBuilder.AddColumn<Guid>(name: "ProductPackagingId", table: "PackagingMaterialAllocations", nullable: true);
            migrationBuilder.CreateIndex(name: "IX_PackagingMaterialAllocations_ProductPackagingId", table: "PackagingMaterialAllocations", column: "ProductPackagingId");
            // The key can only be added once the column exists.
            migrationBuilder.AddForeignKey(name: "FK_PackagingMaterialAllocations_ProductPackagings_ProductPackagingId", table: "PackagingMaterialAllocations", column: "ProductPackagingId", principalTable: "ProductPackagings", principalColumn: "Id");
            migrationBuilder.AddColumn<Guid>(name: "OutputLotId", table: "PackagingMaterialAllocations", nullable: true);
            migrationBuilder.CreateIndex(name: "IX_PackagingMaterialAllocations_OutputLotId", table: "PackagingMaterialAllocations", column: "OutputLotId");
            // A null OutputLotId is not checked against Lots, so allocations without an output lot
            // still satisfy the key.
            migrationBuilder.AddForeignKey(name: "FK_PackagingMaterialAllocations_Lots_OutputLotId", table: "PackagingMaterialAllocations", column: "OutputLotId", principalTable: "Lots", principalColumn: "Id");
        }
    }
}
