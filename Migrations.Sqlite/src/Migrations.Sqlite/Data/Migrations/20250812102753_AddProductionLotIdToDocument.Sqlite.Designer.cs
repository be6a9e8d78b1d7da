using System;
using System.Diagnostics.CodeAnalysis;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250812102753_AddProductionLotIdToDocument")]
    public partial class AddProductionLotIdToDocument : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<Guid>(
                name: "ProductionLotId",
                table: "Documents",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Documents_ProductionLotId",
                table: "Documents",
                column: "ProductionLotId");

            migrationBuilder.AddForeignKey(
                name: "FK_Documents_Lots_ProductionLotId",
                table: "Documents",
                column: "ProductionLotId",
                principalTable: "Lots",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Documents_Lots_ProductionLotId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_ProductionLotId",
                table: "Documents");

            migrationBuilder.DropColumn(
                name: "ProductionLotId",
                table: "Documents");
        }
    }
}
