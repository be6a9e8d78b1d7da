/*
 * EF Core migration for SQLite that soft-deletes every virtual location except the one coded
 * PRODUCTION; rolling it back restores nothing.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260127105917_SoftDeleteOldEggGraderVirtualLocations")]
public partial class SoftDeleteOldEggGraderVirtualLocations : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Rows whose Code is NULL stay untouched, because comparing NULL with 'PRODUCTION' is
        // unknown rather than true in SQL.
        migrationBuilder.Sql(@"
                UPDATE Locations
                SET IsDeleted = 1
                WHERE IsVirtual = 1
                  AND Code <> 'PRODUCTION';
            ");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}
