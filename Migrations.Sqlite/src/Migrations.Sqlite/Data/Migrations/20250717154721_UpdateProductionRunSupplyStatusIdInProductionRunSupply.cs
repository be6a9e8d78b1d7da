/*
 * EF Core migration for the SQLite database that changes data only: applying it sets one fixed
 * status id on every ProductionRunSupplies row and changes no schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250717154721_UpdateProductionRunSupplyStatusIdInProductionRunSupply")]
    public partial class UpdateProductionRunSupplyStatusIdInProductionRunSupply : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // With no WHERE clause, this also overwrites rows that already hold a different
            // status; the id is written as an uppercase text literal.
            migrationBuilder.Sql(@"
                UPDATE ProductionRunSupplies
                SET ProductionRunSupplyStatusId = '43695911-35EC-497D-9BFE-2089BF768AE6'
            ");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
