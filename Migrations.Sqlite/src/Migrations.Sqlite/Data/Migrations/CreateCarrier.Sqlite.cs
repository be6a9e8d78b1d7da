/*
 * Rolls back this migration on SQLite by dropping the Carriers table when Down runs.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class CreateCarrier : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "Carriers");
        }
    }
}
