#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddReportedQuantityToProductionRunProduct : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
