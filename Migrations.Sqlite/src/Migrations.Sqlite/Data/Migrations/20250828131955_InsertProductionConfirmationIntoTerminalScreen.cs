using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250828131955_InsertProductionConfirmationIntoTerminalScreen")]
    public partial class InsertProductionConfirmationIntoTerminalScreen : Migration
    {
    }
}
