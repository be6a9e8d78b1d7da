using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Shared.Data.Managers;
using SqlKata.Execution;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251107112453_BackfillCodeInDriver")]
    public partial class BackfillCodeInDriver : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            var q = SqlKataManager.GetQueryFactory();
            if (q == null) return; // EF only writes a script: there is no database to read the drivers from
            var t = SqlKataManager.GetTransaction();
            // All drivers are read, deleted ones included, in Name order. Drivers with equal names
            // are left in whatever order the database returns.
            var drivers = q.Query("Drivers").OrderBy("Name").Get(t);
            var index = 1;
            foreach (var item in drivers)
            {
                // Every existing Code is overwritten with the driver's position, e.g. the first
                // three by Name get "1", "2", "3". Running again renumbers from 1.
                q.Query("Drivers").Where("Id", (object)item.Id).Update(new
                {
                    Code = index.ToString()
                }, t);
                index += 1;
            }
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
