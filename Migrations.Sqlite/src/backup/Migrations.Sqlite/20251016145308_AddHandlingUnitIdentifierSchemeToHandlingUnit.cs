/*
 * Declares an EF Core migration for AppDbContext, identified by its timestamped migration id
 * through attributes; this part holds only an empty constructor.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data.Migrations;
using Shared.Data.DbContexts;
namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251016145308_AddHandlingUnitIdentifierSchemeToHandlingUnit")]
public partial class AddHandlingUnitIdentifierSchemeToHandlingUnit : Migration
{
    /// <summary>
    /// Public and parameterless, so EF Core's migration tooling can create the class by reflection;
    /// it adds no setup.
    /// </summary>
    public AddHandlingUnitIdentifierSchemeToHandlingUnit()
    {
    }
}
