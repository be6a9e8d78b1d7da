/*
 * Adds a nullable PromisedDeliveryDate column to Documents, then fills it from
 * PlannedProductionDate for existing rows. Down removes the column again.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250919095935_AddPromisedDeliveryDateToDocument")]
    public partial class AddPromisedDeliveryDateToDocument : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows stay valid without a default. SQLite stores the DateTime
            // as TEXT.
            migrationBuilder.AddColumn<DateTime>(
                name: "PromisedDeliveryDate",
                table: "Documents",
                type: "TEXT",
                nullable: true);

            // Runs after AddColumn, which must have created the column first. Rows lacking a
            // PlannedProductionDate keep a null PromisedDeliveryDate.
            migrationBuilder.Sql(@"
                UPDATE Documents
                SET PromisedDeliveryDate = PlannedProductionDate
                WHERE PromisedDeliveryDate IS NULL
                  AND PlannedProductionDate IS NOT NULL;
            ");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any stored promised dates are lost on rollback.
            migrationBuilder.DropColumn(
                name: "PromisedDeliveryDate",
                table: "Documents");
        }
    }
}
