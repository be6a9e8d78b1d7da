namespace Migrations.Sqlite.Data.Migrations;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

[DbContext(typeof(AppDbContext))]
[Migration("20251104122755_AddRequirementFieldsToProductAndLot")]
public partial class AddRequirementFieldsToProductAndLot : Migration {
}
