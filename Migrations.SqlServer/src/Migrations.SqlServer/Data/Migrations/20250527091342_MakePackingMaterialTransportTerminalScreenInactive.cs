/*
 * An Entity Framework Core migration that, when applied, deactivates the terminal screen whose
 * code is 'packingMaterialTransport' by running one raw SQL update against the SQL Server
 * database.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250527091342_MakePackingMaterialTransportTerminalScreenInactive")]
    public partial class MakePackingMaterialTransportTerminalScreenInactive : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Every row with this code gets IsActive 0 (false for a SQL Server bit column), and if
            // no row matches, the update changes nothing and the migration still completes.
            migrationBuilder.Sql("UPDATE TerminalScreens SET IsActive = 0 WHERE Code = 'packingMaterialTransport';");
        }
    }
}
