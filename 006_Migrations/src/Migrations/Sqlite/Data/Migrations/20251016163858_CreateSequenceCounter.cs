using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20251016163858_CreateSequenceCounter")]
public partial class CreateSequenceCounter : Microsoft.EntityFrameworkCore.Migrations.Migration
{
}
