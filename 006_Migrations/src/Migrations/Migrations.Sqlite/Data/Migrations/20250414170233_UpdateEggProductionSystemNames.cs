using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations {
  [DbContext(typeof(AppDbContext))]
  [Migration("20250414170233_UpdateEggProductionSystemNames")]
  public partial class UpdateEggProductionSystemNames : Migration { }

} // namespace Migrations.Sqlite.Data.Migrations
