/*
 * Rolls back this migration by dropping the ProductionRunProducts table when Entity Framework Core
 * reverts the schema.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class CreateProductionRunProduct : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also deletes every row it holds.
            migrationBuilder.DropTable(
                name: "ProductionRunProducts");
        }
    }
}
