/*
 * Declares an EF Core migration for AppDbContext; the DbContext and Migration attributes let the
 * migrations tooling find it and order it by its identifier.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250711163614_AddPackingCentreCodeToLocation")]
public partial class AddPackingCentreCodeToLocation : Migration
{
    /// <summary>
    /// Adds no setup beyond the base Migration constructor, leaving a public parameterless
    /// constructor for EF Core to create the migration.
    /// </summary>
    public AddPackingCentreCodeToLocation() : base()
    {
    }
}
