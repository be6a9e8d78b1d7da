/*
 * Applies an Entity Framework Core schema change for AppDbContext that adds one optional string
 * column to the Documents table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20251014170805_AddCustomerDocumentReferenceToDocument")]
public partial class AddCustomerDocumentReferenceToDocument : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Nullable, so existing Documents rows stay valid without a default value and hold null
        // here until something writes one.
        migrationBuilder.AddColumn<string>(name: "CustomerDocumentReference", table: "Documents", nullable: true);
    }

}
