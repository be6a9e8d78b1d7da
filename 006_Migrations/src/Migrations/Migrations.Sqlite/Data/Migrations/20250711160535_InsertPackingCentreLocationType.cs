using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250711160535_InsertPackingCentreLocationType")]
    public partial class InsertPackingCentreLocationType : Migration
    {
        public InsertPackingCentreLocationType()
        {
        }
    }
}
