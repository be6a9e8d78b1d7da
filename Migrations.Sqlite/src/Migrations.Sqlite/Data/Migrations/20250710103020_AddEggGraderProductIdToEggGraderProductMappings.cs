/*
 * Adds an optional link from each egg grader product mapping to an egg grader product, in three
 * ordered steps: create the column, index it, then constrain it to existing product ids.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20250710103020_AddEggGraderProductIdToEggGraderProductMappings")]
    public partial class AddEggGraderProductIdToEggGraderProductMappings : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in the table stay valid with null and need no default
            // value.
            migrationBuilder.AddColumn<Guid>(name: "EggGraderProductId", table: "EggGraderProductMappings", nullable: true);
            migrationBuilder.CreateIndex(name: "IX_EggGraderProductMappings_EggGraderProductId", table: "EggGraderProductMappings", column: "EggGraderProductId");
            // Must follow AddColumn, because the constraint references the new column; null values
            // are not checked against EggGraderProducts.
            migrationBuilder.AddForeignKey(name: "FK_EggGraderProductMappings_EggGraderProducts_EggGraderProductId", table: "EggGraderProductMappings", column: "EggGraderProductId", principalTable: "EggGraderProducts", principalColumn: "Id");
        }
    }
}
