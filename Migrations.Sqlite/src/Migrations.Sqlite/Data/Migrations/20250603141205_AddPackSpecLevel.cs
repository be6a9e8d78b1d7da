/*
 * Adds a PackSpecLevels table that stores numbered quantity levels for each pack spec, plus audit
 * and soft-delete columns. It links each level to its PackSpecs row by a foreign key and indexes
 * that key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250603141205_AddPackSpecLevel")]
    public partial class AddPackSpecLevel : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Quantity keeps 6 decimal places within 18 digits, so a value like
            // 123456789012.123456 fits. HandlingUnitTypeId may be null and gets no foreign key
            // here.
            migrationBuilder.CreateTable(name: "PackSpecLevels", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    PackSpecId = table.Column<Guid>(nullable: false),
                    Level = table.Column<int>(nullable: false),
                    HandlingUnitTypeId = table.Column<Guid>(nullable: true),
                    Quantity = table.Column<decimal>(precision: 18, scale: 6, nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecLevels", x => x.Id);
                    // PackSpecs must already exist with an Id column, so this migration has to run
                    // after the one that creates it.
                    table.ForeignKey(name: "FK_PackSpecLevels_PackSpecs_PackSpecId", column: x => x.PackSpecId, principalTable: "PackSpecs", principalColumn: "Id");
                });
            // The index is not unique, so one pack spec can hold many levels, and nothing here
            // blocks a repeated Level for the same spec.
            migrationBuilder.CreateIndex(name: "IX_PackSpecLevels_PackSpecId", table: "PackSpecLevels", column: "PackSpecId");
        }
    }
}
