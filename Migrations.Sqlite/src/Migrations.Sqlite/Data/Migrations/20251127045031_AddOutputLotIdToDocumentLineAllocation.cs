/*
 * Adds an optional link from each document line allocation to a lot, so an allocation can refer to
 * a lot. Up adds the column, then indexes it, then ties it to the lot table's key. Down undoes
 * these steps in reverse order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using System;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251127045031_AddOutputLotIdToDocumentLineAllocation")]
    public partial class AddOutputLotIdToDocumentLineAllocation : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing allocation rows get null and need no default value. The Guid
            // is stored as TEXT in SQLite.
            migrationBuilder.AddColumn<Guid>(
                name: "OutputLotId",
                table: "DocumentLineAllocations",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_OutputLotId",
                table: "DocumentLineAllocations",
                column: "OutputLotId");

            // No delete behaviour is specified, so the provider's default referential action
            // applies to allocations whose lot is removed.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_Lots_OutputLotId",
                table: "DocumentLineAllocations",
                column: "OutputLotId",
                principalTable: "Lots",
                principalColumn: "Id");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key and index depend on the column, so both are dropped before the
            // column itself.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLineAllocations_Lots_OutputLotId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_OutputLotId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropColumn(
                name: "OutputLotId",
                table: "DocumentLineAllocations");
        }
    }
}
