/*
 * Seeds one active, virtual row into Locations, with code BRKGE_LOSS, name "Quebras", fixed Id and
 * TypeId values, and year-1 CreatedAt and UpdatedAt. Down is empty.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <summary>The SQL Server migration of the same name, which the SQLite migrations lack.</summary>
[DbContext(typeof(AppDbContext))]
[Migration("20260224111314_InsertBreakageLossVirtualLocation")]
public partial class InsertBreakageLossVirtualLocation : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Columns and values pair by position, 26 of each, so adding or removing an entry means
        // changing both lists at the same place; for example, IsVirtual is the nineteenth name and
        // true is the nineteenth value. The column is still called Active here because the later
        // RenameActiveToIsActive migration renames it. No column types are given, so
        // ModelFreeSqliteMigrationsSqlGenerator derives them from this single row: bools become
        // INTEGER, Guid, string and DateTime values become TEXT, and all-null columns such as
        // CountryId fall back to TEXT.
        migrationBuilder.InsertData(
            table: "Locations",
            columns:
            [
                "Id",
                "Active",
                "Address",
                "CanReceiveEggs",
                "CanStoreFinishedProducts",
                "CanSupplyProductionComponents",
                "City",
                "Code",
                "CountryId",
                "CreatedAt",
                "CreatedByUserId",
                "EggGraderId",
                "EggGraderTrackNum",
                "EggProducerCode",
                "Gln",
                "IsDeleted",
                "IsProduction",
                "IsTransit",
                "IsVirtual",
                "Name",
                "PackingCentreCode",
                "ParentId",
                "PostalCode",
                "TypeId",
                "UpdatedAt",
                "UpdatedByUserId"
            ],
            values: new object[]
            {
                new Guid("b1b06cc5-7f6c-47b7-9e43-387bfffae9b5"),
                true,
                string.Empty,
                false,
                false,
                false,
                string.Empty,
                "BRKGE_LOSS",
                null,
                new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                null,
                null,
                null,
                string.Empty,
                string.Empty,
                false,
                false,
                false,
                true,
                "Quebras",
                string.Empty,
                null,
                string.Empty,
                new Guid("12f4180f-9b24-4907-a56e-e5497ac639ce"),
                new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                null
            });

    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}
