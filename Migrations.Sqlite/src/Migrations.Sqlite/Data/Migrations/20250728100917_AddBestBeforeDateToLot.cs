/*
 * An EF Core schema migration for SQLite that adds a nullable date column to the Lots table and
 * removes it again when rolled back.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250728100917_AddBestBeforeDateToLot")]
public partial class AddBestBeforeDateToLot : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable, so existing rows get NULL instead of a default; the DateTime is stored as
        // SQLite TEXT.
        migrationBuilder.AddColumn<DateTime>("BestBeforeDate", "Lots", "TEXT", nullable: true);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Rolling back discards every stored best-before value.
        migrationBuilder.DropColumn("BestBeforeDate", "Lots");
    }
}
