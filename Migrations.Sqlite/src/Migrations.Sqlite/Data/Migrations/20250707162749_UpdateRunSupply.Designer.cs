using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250707162749_MakeEggSourceTypeCodeNullableAndStringInProductionRunSupply")]
    public partial class MakeEggSourceTypeCodeNullableAndStringInProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<string>(name: "EggSourceTypeCode", table: "ProductionRunSupplies", nullable: true, oldClrType: typeof(int));
        }
        
    }
}
