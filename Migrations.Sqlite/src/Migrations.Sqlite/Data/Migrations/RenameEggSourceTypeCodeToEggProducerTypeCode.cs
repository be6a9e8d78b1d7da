using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class RenameEggSourceTypeCodeToEggProducerTypeCode : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
