#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1861

namespace Migrations.Sqlite.Data.Migrations {

    /// <inheritdoc />
    public partial class AddBestBeforeDateToLot : Migration {


    }
}
