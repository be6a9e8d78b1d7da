/*
 * Entity Framework Core migration that seeds one fixed location row, flagged as transit and
 * virtual with code IN_TRANSIT, and removes it again on rollback. Up and Down use the same Guid
 * key, so Down deletes exactly the row that Up inserted.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260218114503_InsertInTransitLocation")]
    public partial class InsertInTransitLocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each value in the array is matched to a column by position, so the values array must
            // keep the same order as the columns array. Both timestamps are set to
            // DateTime.MinValue, and the CountryId, ParentId and user ids are left null.
            migrationBuilder.InsertData(
                    table: "Locations",
                    columns: [ "Id", "Active", "Address", "CanReceiveEggs", "CanStoreFinishedProducts", "CanSupplyProductionComponents", "City", "Code", "CountryId", "CreatedAt", "CreatedByUserId", "EggGraderId", "EggGraderTrackNum", "EggProducerCode", "Gln", "IsDeleted", "IsProduction", "IsTransit", "IsVirtual", "Name", "PackingCentreCode", "ParentId", "PostalCode", "TypeId", "UpdatedAt", "UpdatedByUserId" ],
                    values: new object[] { new Guid("6778b24d-aea8-441f-ba27-ca71d89c328c"), true, "", true, true, true, "", "IN_TRANSIT", null, DateTime.MinValue, null, null, null, "", "", false, false, true, true, "Em Transito", "", null, "", new Guid("12f4180f-9b24-4907-a56e-e5497ac639ce"), DateTime.MinValue, null });
        }
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder) => migrationBuilder.DeleteData("Locations", "Id", new Guid("6778b24d-aea8-441f-ba27-ca71d89c328c"));
    }
}
