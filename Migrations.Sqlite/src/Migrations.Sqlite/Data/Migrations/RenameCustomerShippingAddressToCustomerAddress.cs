using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251001162518_RenameCustomerShippingAddressToCustomerAddress")]
    public partial class RenameCustomerShippingAddressToCustomerAddress : Migration
    {
    }
}
