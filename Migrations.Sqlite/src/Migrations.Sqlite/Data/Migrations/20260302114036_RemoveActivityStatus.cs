/*
 * Removes the ActivityStatusId column from the Products and BOMs tables, along with its index and
 * foreign key on each table, and Down puts them back. Up drops the dependent objects first
 * (foreign keys, then indexes, then columns). Down rebuilds in the reverse order, adding the
 * columns before the indexes and constraints that refer to them. EF Core's migration runner calls
 * both methods, and the attributes tie the migration to AppDbContext and its id.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260302114036_RemoveActivityStatus")]
    public partial class RemoveActivityStatus : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign keys are dropped first because they reference the column being removed,
            // and the column cannot go while a constraint still points at it.
            migrationBuilder.DropForeignKey(
                name: "FK_BOMs_AtivityStatuses_ActivityStatusId",
                table: "BOMs");

            migrationBuilder.DropForeignKey(
                name: "FK_Products_AtivityStatuses_ActivityStatusId",
                table: "Products");

            // Each index covers ActivityStatusId, so the indexes are removed before their columns.
            migrationBuilder.DropIndex(
                name: "IX_Products_ActivityStatusId",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_BOMs_ActivityStatusId",
                table: "BOMs");

            // Dropping the column discards every stored ActivityStatusId value, so Down restores
            // only the schema, not the data.
            migrationBuilder.DropColumn(
                name: "ActivityStatusId",
                table: "Products");

            migrationBuilder.DropColumn(
                name: "ActivityStatusId",
                table: "BOMs");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column comes back non-nullable, so existing rows receive the given default
            // value.
            migrationBuilder.AddColumn<Guid>(
                name: "ActivityStatusId",
                table: "Products",
                type: "TEXT",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            migrationBuilder.AddColumn<Guid>(
                name: "ActivityStatusId",
                table: "BOMs",
                type: "TEXT",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            // The indexes are rebuilt once the columns exist and before the foreign keys,
            // mirroring Up in reverse.
            migrationBuilder.CreateIndex(
                name: "IX_Products_ActivityStatusId",
                table: "Products",
                column: "ActivityStatusId");

            migrationBuilder.CreateIndex(
                name: "IX_BOMs_ActivityStatusId",
                table: "BOMs",
                column: "ActivityStatusId");

            // With NoAction, deleting a referenced status row does not cascade to BOMs or
            // Products.
            migrationBuilder.AddForeignKey(
                name: "FK_BOMs_AtivityStatuses_ActivityStatusId",
                table: "BOMs",
                column: "ActivityStatusId",
                principalTable: "AtivityStatuses",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "FK_Products_AtivityStatuses_ActivityStatusId",
                table: "Products",
                column: "ActivityStatusId",
                principalTable: "AtivityStatuses",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }
    }
}
