using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(AppDbContext))]
 [Migration("20251006153209_RenameLocationToPackingCenterLocationIdInEggGrader")]
 public partial class RenameLocationToPackingCenterLocationIdInEggGrader : Migration { }
