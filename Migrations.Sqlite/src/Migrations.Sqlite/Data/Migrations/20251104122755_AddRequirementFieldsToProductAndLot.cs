namespace Migrations.Sqlite.Data.Migrations;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

public partial class AddRequirementFieldsToProductAndLot : Migration {
}
