using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <summary>The SQL Server migration of the same name, which the SQLite migrations lack.</summary>
[DbContext(typeof(AppDbContext))]
[Migration("20260302105946_RenameActiveToIsActive")]
public partial class RenameActiveToIsActive : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Column data is kept. Any migration that names Active must come before this one.
        migrationBuilder.RenameColumn(name: "Active", table: "Locations", newName: "IsActive");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}
