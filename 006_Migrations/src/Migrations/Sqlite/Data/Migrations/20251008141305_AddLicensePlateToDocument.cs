namespace Migrations.Sqlite.Data.Migrations;

using Microsoft.EntityFrameworkCore.Migrations;


/// <inheritdoc />
[Microsoft.EntityFrameworkCore.Infrastructure.DbContextAttribute(typeof(Shared.Data.DbContexts.AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.MigrationAttribute("20251008141305_AddLicensePlateToDocument")]
public partial class AddLicensePlateToDocument : Migration {}
