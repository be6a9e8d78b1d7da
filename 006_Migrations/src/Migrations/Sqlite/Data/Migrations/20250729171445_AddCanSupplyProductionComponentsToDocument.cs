using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable CA1861 // Avoid constant arrays as arguments

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
public partial class AddCanSupplyProductionComponentsToDocument : Migration
{
}
