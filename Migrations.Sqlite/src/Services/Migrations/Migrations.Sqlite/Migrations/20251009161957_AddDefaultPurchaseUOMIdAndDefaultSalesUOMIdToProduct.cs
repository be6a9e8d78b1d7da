using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Migration("20251009161957_AddDefaultPurchaseUOMIdAndDefaultSalesUOMIdToProduct")]
public partial class AddDefaultPurchaseUOMIdAndDefaultSalesUOMIdToProduct : Migration
{
}
