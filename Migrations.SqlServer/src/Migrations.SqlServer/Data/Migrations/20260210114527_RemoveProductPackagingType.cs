/*
 * Entity Framework Core migration that removes packaging types: Up drops the ProductPackagings
 * link to ProductPackagingTypes, then the ProductPackagingTypes table itself.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20260210114527_RemoveProductPackagingType")]
    public partial class RemoveProductPackagingType : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The constraint goes first, because SQL Server refuses to drop a column or table that
            // a foreign key still references.
            migrationBuilder.DropForeignKey(name: "FK_ProductPackagings_ProductPackagingTypes_ProductPackagingTypeId", table: "ProductPackagings");
            // The index depends on the column, so it must be dropped before the column is.
            migrationBuilder.DropIndex(name: "IX_ProductPackagings_ProductPackagingTypeId", table: "ProductPackagings");
            migrationBuilder.DropColumn(name: "ProductPackagingTypeId", table: "ProductPackagings");
            migrationBuilder.DropTable(name: "ProductPackagingTypes");
        }
    }
}
