using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250707160432_AddLayDateAndInfeedTypeCodeToProductionRunSupply")]
public partial class AddLayDateAndInfeedTypeCodeToProductionRunSupply : Migration
{
}
