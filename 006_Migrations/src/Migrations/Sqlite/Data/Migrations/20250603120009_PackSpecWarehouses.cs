using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250603120009_PackSpecWarehouses")]
    public partial class PackSpecWarehouses : Migration
    {
        public PackSpecWarehouses()
        {
        }
    }
}
