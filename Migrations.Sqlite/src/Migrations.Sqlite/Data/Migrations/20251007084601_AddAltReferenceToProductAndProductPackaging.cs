/*
 * Applies an Entity Framework Core schema change to the app's database context, adding a nullable
 * string column named AltReference to both the Products and ProductPackagings tables.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251007084601_AddAltReferenceToProductAndProductPackaging")]
    public partial class AddAltReferenceToProductAndProductPackaging : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Being nullable with no default value, existing product rows receive null here rather
            // than failing the schema change.
            migrationBuilder.AddColumn<string>(name: "AltReference", table: "Products", nullable: true);
            // Packaging rows get the same column name and nullability, so both tables stay
            // aligned.
            migrationBuilder.AddColumn<string>(name: "AltReference", table: "ProductPackagings", nullable: true);
        }
    }
}
