using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250903172347_RenameEggSourceTypeCodeToEggProducerTypeCode")]
    public partial class RenameEggSourceTypeCodeToEggProducerTypeCode : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
