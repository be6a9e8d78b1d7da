/*
 * Declares an Entity Framework Core migration bound to AppDbContext through its DbContext and
 * Migration attributes, which the migrations tooling uses to find and order it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250821144012_RemoveLotFromProductionRun")]
    public partial class RemoveLotFromProductionRun : Migration
    {
        /// <summary>
        /// EF Core creates migration instances through a public parameterless constructor, so this
        /// one must stay.
        /// </summary>
        public RemoveLotFromProductionRun()
        {
        }
    }
}
