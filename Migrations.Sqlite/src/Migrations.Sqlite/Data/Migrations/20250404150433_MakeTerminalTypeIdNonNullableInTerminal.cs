/*
 * EF Core migration that, on upgrade, makes the Guid column TerminalTypeId in the Terminals table
 * required instead of nullable.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250404150433_MakeTerminalTypeIdNonNullableInTerminal")]
    public partial class MakeTerminalTypeIdNonNullableInTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // No default value is supplied, so any Terminals row still holding null in
            // TerminalTypeId breaks the new NOT NULL rule and needs a value before this runs.
            migrationBuilder.AlterColumn<Guid>(name: "TerminalTypeId", table: "Terminals", nullable: false, oldClrType: typeof(Guid), oldNullable: true);
        }
    }
}
