/*
 * Backfills the Code column of every Drivers row with a sequential number stored as text, ordered
 * by Name, through SqlKata queries on a shared transaction instead of the migration builder.
 */
#nullable disable
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Shared.Data.Managers;
using SqlKata;
using SqlKata.Execution;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251107112340_BackfillCodeInDriver")]
    public partial class BackfillCodeInDriver : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            var queryFactory = SqlKataManager.GetQueryFactory();
            var transaction = SqlKataManager.GetTransaction();
            // Whole rows are read, but only Id is used later, to key each update within the same
            // transaction.
            var driverIds = queryFactory.Query("Drivers").OrderBy("Name").Get(transaction);

            // The first driver by name gets Code "1", the next "2", and so on; drivers with equal
            // names take the database's order.
            var counter = 1;
            foreach (var driverId in driverIds)
            {
                queryFactory
                    .Query("Drivers")
                    .Where("Id", (object)driverId.Id)
                    .Update(new { Code = $"{counter}" }, transaction);

                counter++;
            }
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder) { }
    }
}
