using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data.Migrations;
using Shared.Data.DbContexts;


#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class AddProductPackagingIdToDocument : Migration
    {
    }
}
