/*
 * Adds a SQLite table of production-run supply statuses and seeds it. Up creates the table with
 * audit columns and a soft-delete flag, then inserts two fixed status rows; Down drops the table,
 * which reverts both steps.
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
    [Migration("20250717153418_CreateProductionRunSupplyStatus")]
    public partial class CreateProductionRunSupplyStatus : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // With the SQLite provider, Guid and DateTime values are stored as TEXT and bool as
            // INTEGER.
            migrationBuilder.CreateTable(
                name: "ProductionRunSupplyStatuses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the primary key, so any repeated seed Id would make the insert fail.
                    table.PrimaryKey("PK_ProductionRunSupplyStatuses", x => x.Id);
                });

            // The seed rows have fixed Ids, timestamps of DateTime.MinValue and IsDeleted false;
            // the user-id columns are left out of the column list, so they stay null.
            migrationBuilder.InsertData(
                table: "ProductionRunSupplyStatuses",
                columns: new[] { "Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted" },
                values: new object[,]
                {
                    { new Guid("43695911-35ec-497d-9bfe-2089bf768ae6"), "active", "Ativo", DateTime.MinValue, DateTime.MinValue, false },
                    { new Guid("8e3f5ca1-6084-4db1-8c3d-4f5a6b7c8d94"), "waiting", "Em Espera", DateTime.MinValue, DateTime.MinValue, false }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The seeded rows go with the table, so no separate DeleteData is needed.
            migrationBuilder.DropTable(
                name: "ProductionRunSupplyStatuses");
        }
    }
}
