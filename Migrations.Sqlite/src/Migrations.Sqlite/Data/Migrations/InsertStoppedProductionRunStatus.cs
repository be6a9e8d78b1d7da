/*
 * Attaches this migration class to the application's database context through its attributes, so
 * Entity Framework Core can discover it and order it by its identifier.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250722150240_InsertStoppedProductionRunStatus")]
    public partial class InsertStoppedProductionRunStatus : Migration
    {
        /// <summary>
        /// An empty parameterless constructor lets EF Core create the migration without arguments.
        /// </summary>
        public InsertStoppedProductionRunStatus()
        {
        }
    }
}
