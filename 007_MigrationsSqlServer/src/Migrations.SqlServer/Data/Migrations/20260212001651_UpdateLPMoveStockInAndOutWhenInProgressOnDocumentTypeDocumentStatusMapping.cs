using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260212001651_UpdateLPMoveStockInAndOutWhenInProgressOnDocumentTypeDocumentStatusMapping")]
    public partial class UpdateLPMoveStockInAndOutWhenInProgressOnDocumentTypeDocumentStatusMapping : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(@"
update d set LocationProduct_MoveStockIn = 'InProgress'
from DocumentTypeDocumentStatusMapping d left outer join DocumentStautsMapping dsm
on d.DocumentStatusMapping_Id = dsm.Id
where dsm.CurrentStatus = 'InProgress' and d.DocumentType_Id = 22
");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            
        }
    }
}
