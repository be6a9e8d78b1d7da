using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250822101314_AddEggSourceTypeCodeToTradeLot")]
    /// <inheritdoc />
    public partial class AddEggSourceTypeCodeToTradeLot : Migration
    {
    }
}
