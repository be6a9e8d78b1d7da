/*
 * Entity Framework Core migration for AppDbContext that adds a nullable string Barcode column to
 * the Products table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250516031009_AddBarcodeToProduct")]
    /// <inheritdoc />
    public partial class AddBarcodeToProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, existing Products rows get null here, so no default
            // value is needed.
            migrationBuilder.AddColumn<string>(name: "Barcode", table: "Products", nullable: true);
        }
    }
}
