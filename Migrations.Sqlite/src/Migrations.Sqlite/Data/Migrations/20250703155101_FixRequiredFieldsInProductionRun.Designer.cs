#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20250703155101_FixRequiredFieldsInProductionRun")]
    public partial class FixRequiredFieldsInProductionRun : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<Guid>(name: "EggGraderId", table: "ProductionRuns", nullable: false, oldClrType: typeof(Guid), oldNullable: true);
        }
    }
}
