/*
 * Adds two nullable string columns, CarrierName and CarrierGln, to the Documents table when the
 * migration is applied.
 */
#nullable disable
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251008144454_AddCarrierNameAndCarrierGlnToDocument")]
    public partial class AddCarrierNameAndCarrierGlnToDocument : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in Documents stay valid with no value in the new column
            // and need no default.
            migrationBuilder.AddColumn<string>(name: "CarrierName", table: "Documents", nullable: true);
            // Added as its own operation after CarrierName and likewise nullable, so existing rows
            // keep no value here either.
            migrationBuilder.AddColumn<string>(name: "CarrierGln", table: "Documents", nullable: true);
        }
    }
}
