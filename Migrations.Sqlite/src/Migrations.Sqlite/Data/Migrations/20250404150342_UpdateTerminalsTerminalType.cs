/*
 * Backfills terminals that have no terminal type by assigning them one default type, chosen by a
 * single SQL statement that runs when the migration is applied.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;

    using Shared.Data.DbContexts;

    #pragma warning disable CA1861 // Avoid constant arrays as args
    #pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
    #pragma warning disable SA1402 // File may only contain a single type

    [DbContext(typeof(AppDbContext))]
    [Migration("20250404150342_UpdateTerminalsTerminalType")]
    public partial class UpdateTerminalsTerminalType : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The subquery picks the non-deleted type with the lowest Code, and every null row
            // gets that same Id. If no non-deleted type exists, the subquery yields NULL and those
            // rows stay NULL. Rows that already have a type are left untouched.
            migrationBuilder.Sql("UPDATE Terminals SET TerminalTypeId = (SELECT Id FROM TerminalTypes WHERE IsDeleted = 0 ORDER BY Code LIMIT 1) WHERE TerminalTypeId IS NULL;");
        }

        public UpdateTerminalsTerminalType()
        {
        }
    }
}
