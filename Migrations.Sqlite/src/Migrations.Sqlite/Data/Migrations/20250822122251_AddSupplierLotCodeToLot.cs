using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250822122251_AddSupplierLotCodeToLot")]
    public partial class AddSupplierLotCodeToLot : Migration
    {
    }
}
