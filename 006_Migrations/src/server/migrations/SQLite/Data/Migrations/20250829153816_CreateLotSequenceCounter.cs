namespace Migrations.Sqlite.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Shared.Data.DbContexts;

    [DbContext(typeof(AppDbContext))]
    [Migration("20250829153816_CreateLotSequenceCounter")]
    public partial class CreateLotSequenceCounter : Migration
    {
    }
}
