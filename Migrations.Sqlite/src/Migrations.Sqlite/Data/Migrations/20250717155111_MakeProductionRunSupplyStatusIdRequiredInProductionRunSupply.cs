/*
 * Entity Framework Core migration for SQLite that makes ProductionRunSupplyStatusId in the
 * ProductionRunSupplies table required instead of nullable.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250717155111_MakeProductionRunSupplyStatusIdRequiredInProductionRunSupply")]
    /// <inheritdoc />
    public partial class MakeProductionRunSupplyStatusIdRequiredInProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Existing rows holding null in this column cannot satisfy the new NOT NULL rule, so
            // they need a status before this runs.
            migrationBuilder.AlterColumn<Guid>(name: "ProductionRunSupplyStatusId", table: "ProductionRunSupplies", nullable: false, oldClrType: typeof(Guid), oldNullable: true);
        }
    }
}
