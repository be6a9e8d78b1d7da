using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class MakePackingMaterialTransportTerminalScreenInactive : Migration
    {
    }
}
