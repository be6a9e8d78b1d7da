/*
 * Entity Framework Core migration for AppDbContext whose Up step renames the ZonesStr column of
 * the ProductionRunSupplies table to TracksStr.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260119172203_RenameZonesStrToTracksStrInProductionRunSupply")]
    public partial class RenameZonesStrToTracksStrInProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Renaming rather than dropping and re-adding the column keeps the values already
            // stored in each row.
            migrationBuilder.RenameColumn(name: "ZonesStr", table: "ProductionRunSupplies", newName: "TracksStr");
        }
    }
}
