/*
 * Adds a required boolean SuppliesEggs column to the Suppliers table, bound to AppDbContext and
 * recorded under the identifier EF Core uses to order and track applied migrations.
 */
namespace Migrations.Sqlite.Data.Migrations;
#pragma warning disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;
using Shared.Models.Entity;
using Shared.Models.Entity.BaseEntity;

[DbContext(typeof(AppDbContext))]
[Migration("20250416094400_AddSuppliesEggsToSupplier")]
public partial class AddSuppliesEggsToSupplier : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // The false default fills existing supplier rows, which SQLite needs when adding a NOT
        // NULL column to a table.
        migrationBuilder.AddColumn<bool>(name: "SuppliesEggs", table: "Suppliers", nullable: false, defaultValue: false);
    }
}
