/*
 * Gives this Entity Framework Core migration a public constructor that takes no arguments and only
 * calls the base Migration constructor.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Sqlite.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class RemoveProductionLotIdAndProductionLotCodeFromDocument : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// EF Core creates migration classes through reflection, which needs a public parameterless
        /// constructor.
        /// </summary>
        public RemoveProductionLotIdAndProductionLotCodeFromDocument()
            : base()
        {
        }
    }
}
