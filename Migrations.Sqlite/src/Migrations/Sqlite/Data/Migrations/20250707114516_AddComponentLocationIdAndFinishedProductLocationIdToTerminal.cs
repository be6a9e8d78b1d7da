using Microsoft.EntityFrameworkCore.Infrastructure;
using Migrations.Sqlite.Data;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;


namespace Migrations.Sqlite.Data.Migrations
{
    public partial class AddComponentLocationIdAndFinishedProductLocationIdToTerminal : Migration
    {
    }
}
