/*
 * Entity Framework Core migration that, when applied, adds one active, non-deleted row to the
 * TerminalScreens table, registering the screen with code productionReplenishments.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251107181941_InsertProductionReplenishmentsIntoTerminalScreen")]
    public partial class InsertProductionReplenishmentsIntoTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The Guid is a literal, so every database that applies this migration gets the same
            // Id. Both timestamps are the constant DateTime.MinValue. Each entry in values fills
            // the column at the same position in columns, so the two arrays must stay in matching
            // order.
            migrationBuilder.InsertData(table: "TerminalScreens", columns: ["Id", "Code", "Name", "IsActive", "CreatedAt", "UpdatedAt", "IsDeleted"], values: [new Guid("20b3325d-fdc5-4976-bdb5-b9374d44ef1e"), "productionReplenishments", "Produção - Reposições", true, DateTime.MinValue, DateTime.MinValue, false]);
        }
    }
}
