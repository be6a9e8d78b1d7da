/*
 * Applying this migration adds a single system location type, the packing centre, to the
 * LocationTypes table, with its flags and timestamps fixed in the row values.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250711160535_InsertPackingCentreLocationType")]
    public partial class InsertPackingCentreLocationType : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The Id is a literal Guid, so every database applying this gets the same key; the row
            // is marked as a system type without stock, root status or egg production.
            migrationBuilder.InsertData(table: "LocationTypes", columns: ["Id", "Code", "Name", "IsSystem", "HasStock", "IsRoot", "ProducesEggs", "CreatedAt", "UpdatedAt", "IsDeleted"], values: [new Guid("1ffe4ebb-001e-4f62-84ae-466665ff6620"), "packing_centre", "Centro de Embalagem", true, false, false, false, DateTime.MinValue, DateTime.MinValue, false]);
        }

        /// <summary>
        /// Empty, so constructing the migration adds no state of its own.
        /// </summary>
        public InsertPackingCentreLocationType()
        {
        }
    }
}
