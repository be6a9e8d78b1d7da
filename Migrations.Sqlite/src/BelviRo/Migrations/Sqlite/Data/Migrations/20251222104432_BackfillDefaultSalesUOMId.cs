/*
 * Registers an EF Core migration for AppDbContext under a timestamped id, which orders it among
 * migrations and records it once applied.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251222104432_BackfillDefaultSalesUOMId")]
public partial class BackfillDefaultSalesUOMId : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    /// <summary>
    /// EF Core creates migrations through a public parameterless constructor, and this one sets no
    /// state.
    /// </summary>
    public BackfillDefaultSalesUOMId()
    {
    }
}
