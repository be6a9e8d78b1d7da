using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.Json;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260127154613_RenameEggGraderZoneNumToEggGraderTrackNumInLocation")]
    public partial class RenameEggGraderZoneNumToEggGraderTrackNumInLocation : Migration
    {
    }
}
