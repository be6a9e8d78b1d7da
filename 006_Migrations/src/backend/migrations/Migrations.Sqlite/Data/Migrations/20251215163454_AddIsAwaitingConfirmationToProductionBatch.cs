using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using MigrationBuilder = Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddIsAwaitingConfirmationToProductionBatch : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
