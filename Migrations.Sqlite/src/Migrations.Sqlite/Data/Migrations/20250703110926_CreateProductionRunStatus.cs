/*
 * An Entity Framework Core migration for AppDbContext whose Up step creates the
 * ProductionRunStatuses table and then seeds it with three status rows. Each row carries a code, a
 * display name, an active flag, creation and update audit columns, and a soft-delete flag.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250703110926_CreateProductionRunStatus")]
    public partial class CreateProductionRunStatus : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Id, IsActive, both timestamps and IsDeleted are required, while Code, Name and the
            // two user ids may be null.
            migrationBuilder.CreateTable(name: "ProductionRunStatuses", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Code = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    IsActive = table.Column<bool>(nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunStatuses", x => x.Id);
                });

            // The user id columns are left out of the insert, so they stay null. Both timestamps
            // are set to DateTime.MinValue. The fixed Guids give these rows the same keys in every
            // database the migration runs on. Only "finished" is inserted with IsActive set to
            // false.
            migrationBuilder.InsertData(
                table: "ProductionRunStatuses",
                columns: new[] { "Id", "Code", "Name", "IsActive", "CreatedAt", "UpdatedAt", "IsDeleted" },
                values: new object[,]
                {
                    { new Guid("5b0c2f7e-3d51-4a8e-9f0a-1c2d3e4f5a61"), "draft", "Rascunho", true, DateTime.MinValue, DateTime.MinValue, false },
                    { new Guid("6c1d3a8f-4e62-4b9f-8a1b-2d3e4f5a6b72"), "inProgress", "Em Progresso", true, DateTime.MinValue, DateTime.MinValue, false },
                    { new Guid("7d2e4b90-5f73-4ca0-9b2c-3e4f5a6b7c83"), "finished", "Finalizado", false, DateTime.MinValue, DateTime.MinValue, false }
                });
        }
    }
}
