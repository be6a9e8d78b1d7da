#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations;

public partial class AddVersionToLotSequenceCounter : Migration {}
