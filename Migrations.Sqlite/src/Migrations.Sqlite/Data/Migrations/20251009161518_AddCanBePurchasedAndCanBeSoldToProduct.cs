/*
 * Adds two required boolean flags, CanBePurchased and CanBeSold, to the Products table when Entity
 * Framework Core applies this migration to the database.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251009161518_AddCanBePurchasedAndCanBeSoldToProduct")]
    public partial class AddCanBePurchasedAndCanBeSoldToProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The false default fills existing rows, since SQLite cannot add a non-null column
            // without one.
            migrationBuilder.AddColumn<bool>(name: "CanBePurchased", table: "Products", nullable: false, defaultValue: false);
            // With both defaults false, existing products start as neither purchasable nor
            // sellable until they are updated.
            migrationBuilder.AddColumn<bool>(name: "CanBeSold", table: "Products", nullable: false, defaultValue: false);
        }
    }
}
