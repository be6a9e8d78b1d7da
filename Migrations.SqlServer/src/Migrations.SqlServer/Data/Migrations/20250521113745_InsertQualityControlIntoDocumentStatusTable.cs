/*
 * Entity Framework Core migration that, when applied, adds one row with code "quality_control" to
 * the DocumentStatuses table; the attributes bind it to AppDbContext and give the id that orders
 * it among migrations.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250521113745_InsertQualityControlIntoDocumentStatusTable")]
    public partial class InsertQualityControlIntoDocumentStatusTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Values match the columns array by position, so both lists must be reordered
            // together; the fixed Guid gives the row a known key, both timestamps are
            // DateTime.MinValue, and IsDeleted is false.
            migrationBuilder.InsertData(table: "DocumentStatuses", columns: ["Id", "Code", "Description", "CreatedAt", "UpdatedAt", "IsDeleted"], values: [new Guid("df32f3cb-add2-43f0-9196-f2e8e098721d"), "quality_control", "Controlo de Qualidade", DateTime.MinValue, DateTime.MinValue, false]);
        }
    }
}
