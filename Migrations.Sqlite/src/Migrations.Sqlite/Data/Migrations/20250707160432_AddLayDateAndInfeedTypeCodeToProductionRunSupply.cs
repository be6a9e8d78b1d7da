/*
 * Adds two nullable columns to the ProductionRunSupplies table in the SQLite schema for
 * AppDbContext; Down drops the same two columns to undo it.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250707160432_AddLayDateAndInfeedTypeCodeToProductionRunSupply")]
    public partial class AddLayDateAndInfeedTypeCodeToProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable with no default, so existing rows get null and the column can be added
            // without backfilling.
            migrationBuilder.AddColumn<string>(
                name: "InfeedTypeCode",
                table: "ProductionRunSupplies",
                type: "TEXT",
                nullable: true);

            // SQLite has no date type, so the DateTime is stored in a TEXT column.
            migrationBuilder.AddColumn<DateTime>(
                name: "LayDate",
                table: "ProductionRunSupplies",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards any values written to them since Up ran.
            migrationBuilder.DropColumn(
                name: "InfeedTypeCode",
                table: "ProductionRunSupplies");

            migrationBuilder.DropColumn(
                name: "LayDate",
                table: "ProductionRunSupplies");
        }
    }
}
