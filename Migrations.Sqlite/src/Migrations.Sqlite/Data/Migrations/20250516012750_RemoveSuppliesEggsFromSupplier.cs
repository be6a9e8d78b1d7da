/*
 * Applies a schema change for AppDbContext that removes the SuppliesEggs column from the Suppliers
 * table when the migration runs.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250516012750_RemoveSuppliesEggsFromSupplier")]
    public partial class RemoveSuppliesEggsFromSupplier : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Any values stored in SuppliesEggs are discarded with the column once this runs.
            migrationBuilder.DropColumn(name: "SuppliesEggs", table: "Suppliers");
        }
    }
}
