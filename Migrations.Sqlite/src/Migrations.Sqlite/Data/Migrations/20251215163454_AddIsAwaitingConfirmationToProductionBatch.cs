/*
 * Entity Framework Core migration for the SQLite schema of AppDbContext; when applied, Up adds a
 * required boolean IsAwaitingConfirmation column to the ProductionBatches table.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using MigrationBuilder = Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20251215163454_AddIsAwaitingConfirmationToProductionBatch")]
    public partial class AddIsAwaitingConfirmationToProductionBatch : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The false default fills the new column in existing rows, which SQLite needs before
            // it will add a NOT NULL column to a table with data.
            migrationBuilder.AddColumn<bool>(name: "IsAwaitingConfirmation", table: "ProductionBatches", nullable: false, defaultValue: false);
        }
    }
}
