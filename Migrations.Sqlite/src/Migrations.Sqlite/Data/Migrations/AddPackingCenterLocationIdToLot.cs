using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddPackingCenterLocationIdToLot : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
