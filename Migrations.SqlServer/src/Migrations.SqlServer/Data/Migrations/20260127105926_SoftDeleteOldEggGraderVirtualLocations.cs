/*
 * Marks every virtual location except the one coded PRODUCTION as deleted, using a raw SQL update
 * rather than a model change; Down is empty, so rolling back leaves those rows flagged.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260127105926_SoftDeleteOldEggGraderVirtualLocations")]
    public partial class SoftDeleteOldEggGraderVirtualLocations : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows are flagged, not removed, so running the update twice changes nothing more; a
            // virtual row with a NULL Code is skipped, since NULL <> 'PRODUCTION' is not true in
            // SQL.
            migrationBuilder.Sql(@"
                UPDATE Locations
                SET IsDeleted = 1
                WHERE IsVirtual = 1
                  AND Code <> 'PRODUCTION';
            ");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
