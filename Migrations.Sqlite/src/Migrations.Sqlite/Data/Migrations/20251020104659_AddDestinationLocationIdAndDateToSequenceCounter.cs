/*
 * Extends the SequenceCounters table with two optional fields, a Date and a DestinationLocationId
 * that links to Locations by Id, plus an index on the link column. Up adds the columns before
 * building the index and foreign key on them. Down undoes these steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20251020104659_AddDestinationLocationIdAndDateToSequenceCounter")]
    public partial class AddDestinationLocationIdAndDateToSequenceCounter : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows that already exist get NULL instead of needing a default; SQLite
            // keeps the DateTime as TEXT.
            migrationBuilder.AddColumn<DateTime>(
                name: "Date",
                table: "SequenceCounters",
                type: "TEXT",
                nullable: true);

            // The Guid is also stored as TEXT, and NULL means the counter has no destination
            // location.
            migrationBuilder.AddColumn<Guid>(
                name: "DestinationLocationId",
                table: "SequenceCounters",
                type: "TEXT",
                nullable: true);

            // Indexes the foreign-key column so that lookups and joins by destination need no full
            // table scan.
            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_DestinationLocationId",
                table: "SequenceCounters",
                column: "DestinationLocationId");

            migrationBuilder.AddForeignKey(
                name: "FK_SequenceCounters_Locations_DestinationLocationId",
                table: "SequenceCounters",
                column: "DestinationLocationId",
                principalTable: "Locations",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first, since it depends on the column that is dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_SequenceCounters_Locations_DestinationLocationId",
                table: "SequenceCounters");

            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_DestinationLocationId",
                table: "SequenceCounters");

            // Dropping these columns deletes any values stored in them.
            migrationBuilder.DropColumn(
                name: "Date",
                table: "SequenceCounters");

            migrationBuilder.DropColumn(
                name: "DestinationLocationId",
                table: "SequenceCounters");
        }
    }
}
