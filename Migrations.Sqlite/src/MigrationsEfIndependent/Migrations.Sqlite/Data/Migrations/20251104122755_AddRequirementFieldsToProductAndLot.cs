/*
 * Evolves the SQLite schema and seed data for products, lot types and lots in one reversible
 * Entity Framework Core step. Up adds the same five string requirement columns to Products,
 * LotTypes and Lots, plus an optional SupplierId on Lots with an index and a foreign key to
 * Suppliers. It then rewrites three seeded LotTypes rows, giving each one concrete requirement
 * values and new codes or names. Down reverses this: it drops the constraint, then the index, then
 * the columns, and finally puts back the earlier Code and Name values on the same three rows.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations;

using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20251104122755_AddRequirementFieldsToProductAndLot")]
public partial class AddRequirementFieldsToProductAndLot : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Each requirement column is NOT NULL with an empty-string default. SQLite only accepts a
        // new NOT NULL column on a table that may already hold rows if a default is given, so
        // existing Products rows take that default.
        migrationBuilder.AddColumn<string>(
            name: "BestBeforeDateRequirement",
            table: "Products",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        // Same shape as the column above. Keep all five requirement columns identical in type,
        // nullability and default across the three tables.
        migrationBuilder.AddColumn<string>(
            name: "EggProducerCodeRequirement",
            table: "Products",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "EggProductionSystemRequirement",
            table: "Products",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "LayDateRequirement",
            table: "Products",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "ProductionDateRequirement",
            table: "Products",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        // LotTypes gets the same five columns. The seeded rows then receive concrete values
        // through the UpdateData calls further down.
        migrationBuilder.AddColumn<string>(
            name: "BestBeforeDateRequirement",
            table: "LotTypes",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "EggProducerCodeRequirement",
            table: "LotTypes",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "EggProductionSystemRequirement",
            table: "LotTypes",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "LayDateRequirement",
            table: "LotTypes",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "ProductionDateRequirement",
            table: "LotTypes",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        // Lots gets the same five columns. No Lots rows are updated here, so existing lots keep
        // the default value in all five.
        migrationBuilder.AddColumn<string>(
            name: "BestBeforeDateRequirement",
            table: "Lots",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "EggProducerCodeRequirement",
            table: "Lots",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "EggProductionSystemRequirement",
            table: "Lots",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "LayDateRequirement",
            table: "Lots",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "ProductionDateRequirement",
            table: "Lots",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        // The Guid is stored as TEXT in SQLite. The column is nullable with no default, so
        // existing lots are left without a supplier.
        migrationBuilder.AddColumn<Guid>(
            name: "SupplierId",
            table: "Lots",
            type: "TEXT",
            nullable: true);

        // This seeded row gets Code "finishedProduct". LayDateRequirement is set to "none" and the
        // other four requirements to "required". Down only resets Code to "production", because by
        // then the requirement columns have been dropped.
        migrationBuilder.UpdateData(
            table: "LotTypes",
            keyColumn: "Id",
            keyValue: new Guid("5f7ad4ce-96f0-4701-801b-543611bfd6ec"),
            columns: new[] { "BestBeforeDateRequirement", "Code", "EggProducerCodeRequirement", "EggProductionSystemRequirement", "LayDateRequirement", "ProductionDateRequirement" },
            values: new object[] { "required", "finishedProduct", "required", "required", "none", "required" });

        // This row changes Code and Name together. Its requirements are the reverse of the row
        // above for the date fields: LayDate is "required" while BestBefore and Production are
        // "none". Both producer fields are "required". Down restores Code "hatchery" and Name
        // "Postura".
        migrationBuilder.UpdateData(
            table: "LotTypes",
            keyColumn: "Id",
            keyValue: new Guid("9706615d-226d-42dc-a9a5-e7ebf0ab2585"),
            columns: new[] { "BestBeforeDateRequirement", "Code", "EggProducerCodeRequirement", "EggProductionSystemRequirement", "LayDateRequirement", "Name", "ProductionDateRequirement" },
            values: new object[] { "none", "rawegg", "required", "required", "required", "Ovo Fresco", "none" });

        // All five requirements are "none" here, and Name is changed while Code is left unchanged.
        // Down restores only the Name.
        migrationBuilder.UpdateData(
            table: "LotTypes",
            keyColumn: "Id",
            keyValue: new Guid("d9128417-bef5-4499-96eb-c0cb86203782"),
            columns: new[] { "BestBeforeDateRequirement", "EggProducerCodeRequirement", "EggProductionSystemRequirement", "LayDateRequirement", "Name", "ProductionDateRequirement" },
            values: new object[] { "none", "none", "none", "none", "Personalizado", "none" });

        // The index is created after SupplierId exists and before the foreign key that uses the
        // same column.
        migrationBuilder.CreateIndex(
            name: "IX_Lots_SupplierId",
            table: "Lots",
            column: "SupplierId");

        // NoAction means the database neither cascades nor nulls Lots.SupplierId when a referenced
        // supplier is deleted.
        migrationBuilder.AddForeignKey(
            name: "FK_Lots_Suppliers_SupplierId",
            table: "Lots",
            column: "SupplierId",
            principalTable: "Suppliers",
            principalColumn: "Id",
            onDelete: ReferentialAction.NoAction);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down runs Up's steps in reverse. The foreign key and index that depend on SupplierId are
        // removed before that column is dropped.
        migrationBuilder.DropForeignKey(
            name: "FK_Lots_Suppliers_SupplierId",
            table: "Lots");

        migrationBuilder.DropIndex(
            name: "IX_Lots_SupplierId",
            table: "Lots");

        // Requirement columns are dropped table by table in the same order Up added them. Each
        // drop must match a column Up created, or Down fails.
        migrationBuilder.DropColumn(
            name: "BestBeforeDateRequirement",
            table: "Products");

        migrationBuilder.DropColumn(
            name: "EggProducerCodeRequirement",
            table: "Products");

        migrationBuilder.DropColumn(
            name: "EggProductionSystemRequirement",
            table: "Products");

        migrationBuilder.DropColumn(
            name: "LayDateRequirement",
            table: "Products");

        migrationBuilder.DropColumn(
            name: "ProductionDateRequirement",
            table: "Products");

        migrationBuilder.DropColumn(
            name: "BestBeforeDateRequirement",
            table: "LotTypes");

        migrationBuilder.DropColumn(
            name: "EggProducerCodeRequirement",
            table: "LotTypes");

        migrationBuilder.DropColumn(
            name: "EggProductionSystemRequirement",
            table: "LotTypes");

        migrationBuilder.DropColumn(
            name: "LayDateRequirement",
            table: "LotTypes");

        migrationBuilder.DropColumn(
            name: "ProductionDateRequirement",
            table: "LotTypes");

        migrationBuilder.DropColumn(
            name: "BestBeforeDateRequirement",
            table: "Lots");

        migrationBuilder.DropColumn(
            name: "EggProducerCodeRequirement",
            table: "Lots");

        migrationBuilder.DropColumn(
            name: "EggProductionSystemRequirement",
            table: "Lots");

        migrationBuilder.DropColumn(
            name: "LayDateRequirement",
            table: "Lots");

        migrationBuilder.DropColumn(
            name: "ProductionDateRequirement",
            table: "Lots");

        // SupplierId goes last among the Lots columns, after its foreign key and index are already
        // gone.
        migrationBuilder.DropColumn(
            name: "SupplierId",
            table: "Lots");

        // These data restores run after the column drops, so they can only set Code and Name and
        // cannot touch the removed requirement columns.
        migrationBuilder.UpdateData(
            table: "LotTypes",
            keyColumn: "Id",
            keyValue: new Guid("5f7ad4ce-96f0-4701-801b-543611bfd6ec"),
            column: "Code",
            value: "production");

        // Sets back both the code and the name that the matching Up update replaced on this row.
        migrationBuilder.UpdateData(
            table: "LotTypes",
            keyColumn: "Id",
            keyValue: new Guid("9706615d-226d-42dc-a9a5-e7ebf0ab2585"),
            columns: new[] { "Code", "Name" },
            values: new object[] { "hatchery", "Postura" });

        // Only Name was changed on this row in Up, so only Name is restored here.
        migrationBuilder.UpdateData(
            table: "LotTypes",
            keyColumn: "Id",
            keyValue: new Guid("d9128417-bef5-4499-96eb-c0cb86203782"),
            column: "Name",
            value: "Compra");
    }
}
