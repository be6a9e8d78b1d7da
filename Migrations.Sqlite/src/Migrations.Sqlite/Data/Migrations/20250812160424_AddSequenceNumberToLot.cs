/*
 * Registers an Entity Framework Core migration for AppDbContext under the ID in its Migration
 * attribute, which fixes its place among the other migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

using Shared.Data.DbContexts;

#nullable disable
namespace Migrations.Sqlite.Data.Migrations
{
  [DbContext(typeof(AppDbContext))]
  [Migration("20250812160424_AddSequenceNumberToLot")]
  public partial class AddSequenceNumberToLot : Migration
  {
    /// <summary>
    /// Adds no operations, so applying it only records its ID in the migrations history table.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
    }

    /// <summary>
    /// Runs on rollback, and only removes the history entry.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
  }
}
