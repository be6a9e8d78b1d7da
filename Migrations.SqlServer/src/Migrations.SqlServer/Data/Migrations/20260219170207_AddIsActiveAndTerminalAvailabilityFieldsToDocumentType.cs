/*
 * Adds three required boolean flags to the DocumentTypes table and sets their values on twelve
 * existing rows, each picked by its Guid primary key. Up must add the columns before any
 * UpdateData call, because those updates write to the new columns. Each added column is filled
 * with false on rows that already exist, so a row left out of the updates ends up inactive and
 * offered on neither terminal. Down only drops the three columns, which also discards every value
 * Up wrote into them.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    using System;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Shared.Data.DbContexts;

    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260219170207_AddIsActiveAndTerminalAvailabilityFieldsToDocumentType")]
    public partial class AddIsActiveAndTerminalAvailabilityFieldsToDocumentType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A NOT NULL column cannot be added to a table that already has rows unless it has a
            // default, so defaultValue false fills every existing row before the updates below
            // run.
            migrationBuilder.AddColumn<bool>(
                name: "IsActive",
                table: "DocumentTypes",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Uses the same non-null bit with a false default, so a document type is not offered
            // on fixed terminals unless an update below sets it to true.
            migrationBuilder.AddColumn<bool>(
                name: "IsAvailableInFixedTerminal",
                table: "DocumentTypes",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Uses the same default rule as the fixed-terminal flag, so availability on mobile
            // terminals also starts as false for every row.
            migrationBuilder.AddColumn<bool>(
                name: "IsAvailableInMobileTerminal",
                table: "DocumentTypes",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Each UpdateData writes its values in the same order as the columns array, here
            // IsActive true, fixed false, mobile true. Among the twelve rows, three get this
            // mobile-only combination.
            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { true, false, true });

            // Active but offered on neither terminal. Two more rows below get this same
            // combination, for three in all.
            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("4764d6a9-0999-444c-848a-c75010728f35"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { true, false, false });

            // All three flags are false, which matches the column defaults, so this row stays as
            // the AddColumn steps left it. Four rows are written this way.
            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { false, false, false });

            // Active and offered on both terminal kinds. Only two of the twelve rows get this
            // combination, and no row here is offered on fixed terminals without also being
            // offered on mobile.
            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { true, true, true });

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { true, false, true });

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { true, false, true });

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { true, true, true });

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("a1bfca22-4622-489a-8cd7-af398c983009"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { true, false, false });

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { true, false, false });

            // Writes the same all-false values as earlier rows. Listing the row explicitly fixes
            // its state even if the column defaults are changed later.
            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("e2317d70-68fd-4f8c-99bc-98e16a0fbb7c"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { false, false, false });

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { false, false, false });

            // This is the last of the twelve keyed updates. Any DocumentTypes row whose Id is not
            // listed keeps the false defaults.
            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"),
                columns: new[] { "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal" },
                values: new object[] { false, false, false });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a column also deletes its data, so Down needs no reverse UpdateData steps.
            // Applying Up again sets the defaults and the listed values once more.
            migrationBuilder.DropColumn(
                name: "IsActive",
                table: "DocumentTypes");

            migrationBuilder.DropColumn(
                name: "IsAvailableInFixedTerminal",
                table: "DocumentTypes");

            // The drops do not depend on each other, so their order carries no constraint. Only Up
            // needs its columns added before its updates.
            migrationBuilder.DropColumn(
                name: "IsAvailableInMobileTerminal",
                table: "DocumentTypes");
        }
    }
}
