/*
 * Schema migration for AppDbContext that adds a required boolean IsVirtual column to the Locations
 * table when applied.
 */
namespace Migrations.Sqlite.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;
    using Shared.Data.DbContexts;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
#nullable disable
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250806143244_AddIsVirtualToLocation")]
    public partial class AddIsVirtualToLocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The false default fills existing rows, which SQLite requires when adding a NOT NULL
            // column to a table that may already hold data.
            migrationBuilder.AddColumn<bool>(name: "IsVirtual", table: "Locations", nullable: false, defaultValue: false);
        }
    }
}
