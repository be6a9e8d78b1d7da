#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
namespace Migrations.Sqlite.Data.Migrations;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

/// <inheritdoc />
public partial class AddVirtualLocationIdToEggGrader : Migration {
    /// <inheritdoc />
    public AddVirtualLocationIdToEggGrader() {
    }
}
