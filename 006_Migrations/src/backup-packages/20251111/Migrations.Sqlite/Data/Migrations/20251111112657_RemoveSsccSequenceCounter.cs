using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251111112657_RemoveSsccSequenceCounter")]
public partial class RemoveSsccSequenceCounter : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropTable(
            name: "SSCCSequenceCounters");

        migrationBuilder.RenameIndex(
            name: "IX_SSCC_SGTIN_EpcPureUri",
            table: "SSCC_SGTIN",
            newName: "UX_SSCC_SGTIN_SggtinId");

        migrationBuilder.RenameIndex(
            name: "IX_ReceiverSGTIN_Epc",
            table: "ReceiverSGTIN",
            newName: "IX_ReceiverSGTIN_SGTINID");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.RenameIndex(
            name: "UX_SSCC_SGTIN_SggtinId",
            table: "SSCC_SGTIN",
            newName: "IX_SSCC_SGTIN_EpcPureUri");

        migrationBuilder.RenameIndex(
            name: "IX_ReceiverSGTIN_SGTINID",
            table: "ReceiverSGTIN",
            newName: "IX_ReceiverSGTIN_Epc");
    }
}
