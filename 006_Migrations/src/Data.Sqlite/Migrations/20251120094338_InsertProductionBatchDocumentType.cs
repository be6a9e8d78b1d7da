using Microsoft.EntityFrameworkCore;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251120094338_InsertProductionBatchDocumentType")]
    public partial class InsertProductionBatchDocumentType : Migration
    {
        public InsertProductionBatchDocumentType()
        {
        }
    }
}
