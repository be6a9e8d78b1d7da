/*
 * Adds an optional link from each production run to a status row: a nullable Guid column, an index
 * on it, then a foreign key to the statuses table's Id.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250703120205_AddProductionRunStatusToProductionRun")]
    public partial class AddProductionRunStatusToProductionRun : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing production runs keep a null status and need no backfill value.
            migrationBuilder.AddColumn<Guid>(name: "ProductionRunStatusId", table: "ProductionRuns", nullable: true);
            migrationBuilder.CreateIndex(name: "IX_ProductionRuns_ProductionRunStatusId", table: "ProductionRuns", column: "ProductionRunStatusId");
            // The statuses table must already exist when this migration runs.
            migrationBuilder.AddForeignKey(name: "FK_ProductionRuns_ProductionRunStatuses_ProductionRunStatusId", table: "ProductionRuns", column: "ProductionRunStatusId", principalTable: "ProductionRunStatuses", principalColumn: "Id");
        }
 }
}
