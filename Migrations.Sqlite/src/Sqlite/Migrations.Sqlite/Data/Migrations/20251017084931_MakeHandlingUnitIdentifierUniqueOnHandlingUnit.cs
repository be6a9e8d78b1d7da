#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable SA1401 // Fields should be private

#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
public partial class MakeHandlingUnitIdentifierUniqueOnHandlingUnit : Migration
{
}
