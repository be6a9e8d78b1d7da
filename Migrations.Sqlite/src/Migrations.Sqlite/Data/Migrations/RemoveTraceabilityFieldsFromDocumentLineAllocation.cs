/*
 * Schema migration for the SQLite database that removes four columns from the
 * DocumentLineAllocations table when applied. Up drops the columns, and Down adds them back as
 * nullable columns so the migration can be rolled back. Rolling back restores the columns but not
 * their values, so every existing row gets null in them.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <summary>
/// Removes traceability fields from DocumentLineAllocations.
/// </summary>
[DbContext(typeof(AppDbContext))]
[Migration("20250808110302_RemoveTraceabilityFieldsFromDocumentLineAllocation")]
public partial class RemoveTraceabilityFieldsFromDocumentLineAllocation : Migration
{
  /// <inheritdoc />
  protected override void Up(MigrationBuilder migrationBuilder)
  {
    // Each drop affects only the named column of DocumentLineAllocations, and the other columns
    // and rows stay in place.
    migrationBuilder.DropColumn(
        name: "EggProducerCode",
        table: "DocumentLineAllocations");

    migrationBuilder.DropColumn(
        name: "ExpirationDate",
        table: "DocumentLineAllocations");

    migrationBuilder.DropColumn(
        name: "LayDate",
        table: "DocumentLineAllocations");

    migrationBuilder.DropColumn(
        name: "ProductionDate",
        table: "DocumentLineAllocations");
  }

  /// <inheritdoc />
  protected override void Down(MigrationBuilder migrationBuilder)
  {
    // Down must be nullable here because rows that already exist have no value to put back into
    // the re-added column.
    migrationBuilder.AddColumn<string>(
        name: "EggProducerCode",
        table: "DocumentLineAllocations",
        type: "TEXT",
        nullable: true);

    // The DateTime columns use the TEXT store type because SQLite has no native date type.
    migrationBuilder.AddColumn<DateTime>(
        name: "ExpirationDate",
        table: "DocumentLineAllocations",
        type: "TEXT",
        nullable: true);

    migrationBuilder.AddColumn<DateTime>(
        name: "LayDate",
        table: "DocumentLineAllocations",
        type: "TEXT",
        nullable: true);

    migrationBuilder.AddColumn<DateTime>(
        name: "ProductionDate",
        table: "DocumentLineAllocations",
        type: "TEXT",
        nullable: true);
  }
}
