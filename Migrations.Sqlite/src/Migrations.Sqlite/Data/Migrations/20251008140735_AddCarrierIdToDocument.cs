/*
 * Adds an optional carrier link to each document by creating a nullable CarrierId column on
 * Documents, indexing it, and tying it to Carriers.Id with a foreign key. Down undoes these steps
 * in reverse order.
 */
#nullable disable
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;


#nullable disable
namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251008140735_AddCarrierIdToDocument")]
    public partial class AddCarrierIdToDocument : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing document rows get null and need no default value; the provider
            // stores the Guid as TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "CarrierId",
                table: "Documents",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Documents_CarrierId",
                table: "Documents",
                column: "CarrierId");

            // SQLite cannot add a constraint to an existing table in place, so EF Core rebuilds
            // the table for this step.
            migrationBuilder.AddForeignKey(
                name: "FK_Documents_Carriers_CarrierId",
                table: "Documents",
                column: "CarrierId",
                principalTable: "Carriers",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key and index both depend on CarrierId, so they are removed before the
            // column itself.
            migrationBuilder.DropForeignKey(
                name: "FK_Documents_Carriers_CarrierId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_CarrierId",
                table: "Documents");

            migrationBuilder.DropColumn(
                name: "CarrierId",
                table: "Documents");
        }
    }
}
