/*
 * Gives this partial migration class a public parameterless constructor.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class InsertProductionLocation : Migration
    {
        /// <summary>
        /// Delegates straight to the base Migration constructor and adds no setup of its own.
        /// </summary>
        public InsertProductionLocation()
            : base()
        {
        }
    }
}
