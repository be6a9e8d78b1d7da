#pragma warning disable CS0162
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250519141918_AddOperationTypeToDocumentType")]
    public partial class AddOperationTypeToDocumentType : Migration
    {
    }
}
