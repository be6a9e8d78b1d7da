/*
 * Adds an optional country reference to carriers in the SQLite schema and removes it on rollback.
 * Up adds the column, indexes it, then links it to Countries, and Down reverses these steps in the
 * opposite order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations {
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251008120835_AddAddressCountryToCarrier")]
    public partial class AddAddressCountryToCarrier : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing carrier rows need no value and simply hold null; SQLite stores
            // the Guid as TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "AddressCountryId",
                table: "Carriers",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_AddressCountryId",
                table: "Carriers",
                column: "AddressCountryId");

            // NoAction means deleting a country is not cascaded to carriers, nor does it clear
            // their reference.
            migrationBuilder.AddForeignKey(
                name: "FK_Carriers_Countries_AddressCountryId",
                table: "Carriers",
                column: "AddressCountryId",
                principalTable: "Countries",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key must go first, since it depends on the column removed below.
            migrationBuilder.DropForeignKey(
                name: "FK_Carriers_Countries_AddressCountryId",
                table: "Carriers");

            migrationBuilder.DropIndex(
                name: "IX_Carriers_AddressCountryId",
                table: "Carriers");

            migrationBuilder.DropColumn(
                name: "AddressCountryId",
                table: "Carriers");
        }
    }
}
