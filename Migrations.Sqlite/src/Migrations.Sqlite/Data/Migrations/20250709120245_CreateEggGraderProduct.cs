/*
 * Adds an EggGraderProducts table to the SQLite schema, with each row optionally tied to an
 * EggGraders row through a foreign key, and indexes that key column.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250709120245_CreateEggGraderProduct")]
    public partial class CreateEggGraderProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // EggGraderId, Code and Name are nullable, so a product can be stored without a
            // grader; CreatedAt, UpdatedAt and IsDeleted are required, so every insert must supply
            // them.
            migrationBuilder.CreateTable(name: "EggGraderProducts", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EggGraderId = table.Column<Guid>(nullable: true),
                    Code = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGraderProducts", x => x.Id);
                    // No delete action is given, so the provider's default applies; the EggGraders
                    // table must already exist when this runs.
                    table.ForeignKey(name: "FK_EggGraderProducts_EggGraders_EggGraderId", column: x => x.EggGraderId, principalTable: "EggGraders", principalColumn: "Id");
                });
            // The index is not unique, so many products may share one grader, and lookups by
            // grader avoid a full table scan.
            migrationBuilder.CreateIndex(name: "IX_EggGraderProducts_EggGraderId", table: "EggGraderProducts", column: "EggGraderId");
        }
    }
}
