using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;

namespace Migrations.Sqlite.Data.Migrations;

public partial class FixCodeMaxLengthInTerminal : Migration
{
}
