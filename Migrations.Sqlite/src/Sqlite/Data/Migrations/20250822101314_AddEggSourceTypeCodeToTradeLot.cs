/*
 * Adds a required text column, EggSourceTypeCode, to the TradeLots table in the SQLite schema, and
 * removes it again on rollback. Up and Down mirror each other.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(global::Shared.Data.DbContexts.AppDbContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20250822101314_AddEggSourceTypeCodeToTradeLot")]
    public partial class AddEggSourceTypeCodeToTradeLot : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Existing rows take the default value, which lets the column be added as NOT NULL
            // without failing on rows already present.
            migrationBuilder.AddColumn<string>(
                name: "EggSourceTypeCode",
                table: "TradeLots",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every value stored in it, so rolling back loses that
            // data.
            migrationBuilder.DropColumn(
                name: "EggSourceTypeCode",
                table: "TradeLots");
        }
    }
}
