using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250414170249_UpdateEggProductionSystemNames")]
    public partial class UpdateEggProductionSystemNames : Migration
    {


        public UpdateEggProductionSystemNames()
        {

        }
    }
}
