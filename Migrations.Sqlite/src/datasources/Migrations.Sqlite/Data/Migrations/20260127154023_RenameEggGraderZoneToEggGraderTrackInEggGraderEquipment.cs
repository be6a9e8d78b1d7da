using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260127154023_RenameEggGraderZoneToEggGraderTrackInEggGraderEquipment")]
public partial class RenameEggGraderZoneToEggGraderTrackInEggGraderEquipment : Migration
{
}
