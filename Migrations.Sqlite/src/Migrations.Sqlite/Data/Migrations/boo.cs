/*
 * Moves quantity, unit-factor and egg-weight columns across many tables of the SQLite schema from
 * floating-point storage (REAL, read as double) to fixed-point storage (NUMERIC, read as decimal
 * with precision 18 and scale 6). It also rewrites the four seeded EggSizes rows with matching
 * values. Entity Framework Core runs Up when the migration is applied and Down when it is
 * reverted. The attributes on the class bind it to AppDbContext and give the identifier that
 * orders it among that context's migrations. Each method alters every column first and writes the
 * seed rows last, so those rows land in columns that already have the target type.
 */
namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250901104920_ChangeDoublesToDecimals")]
    public partial class ChangeDoublesToDecimals : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // In every call the type argument and the unprefixed arguments describe the column
            // after the change, and the old-prefixed arguments describe it as it stands before.
            // Precision 18 with scale 6 describes numbers of at most 18 significant digits, six of
            // them after the decimal point. That leaves twelve digits for the integer part, so the
            // widest value looks like 123456789012.123456.
            migrationBuilder.AlterColumn<decimal>(name: "Factor", table: "UOM", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // SQLite cannot change a column's type in place. The EF Core SQLite provider therefore
            // carries out such an alteration by rebuilding the table: it creates a new table with
            // the changed definition, copies the rows across, drops the original and renames the
            // new table. Existing rows keep their values through that copy.
            migrationBuilder.AlterColumn<decimal>(name: "Quantity", table: "ProductPackagings", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // Both nullable and oldNullable are false, so the NOT NULL rule survives the rebuild
            // unchanged and only the type and its facets move.
            migrationBuilder.AlterColumn<decimal>(name: "Quantity", table: "ProductPackagingLines", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "Quantity", table: "ProductionRunSupplies", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // ProductionRunProducts has two columns converted, Quantity here and PlannedQuantity
            // next. Each column needs its own call, and any column of the table not named here
            // keeps its REAL type.
            migrationBuilder.AlterColumn<decimal>(name: "Quantity", table: "ProductionRunProducts", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "PlannedQuantity", table: "ProductionRunProducts", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "Quantity", table: "ProductHandlingUnitTypeMapping", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // PackSpecProducts also gets two calls, TotalQuantity and Quantity, so both columns
            // end up with the same numeric type and scale.
            migrationBuilder.AlterColumn<decimal>(name: "TotalQuantity", table: "PackSpecProducts", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "Quantity", table: "PackSpecProducts", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // Under SQLite's NUMERIC affinity, a copied REAL value with no fractional part is
            // stored as an integer, so 12.0 lands as 12, while 2.5 stays a floating-point value.
            // PackSpecMaterials has three columns converted: SeparatorQuantityPerLayer,
            // QuantityPerLayer and Quantity.
            migrationBuilder.AlterColumn<decimal>(name: "SeparatorQuantityPerLayer", table: "PackSpecMaterials", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "QuantityPerLayer", table: "PackSpecMaterials", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "Quantity", table: "PackSpecMaterials", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // The trio UOMFactor, Quantity and BaseQuantity is converted together here. The same
            // trio recurs in HandlingUnitProducts, DocumentLines and DocumentLineAllocations, so
            // within each of those tables all three columns share one numeric type after Up.
            migrationBuilder.AlterColumn<decimal>(name: "UOMFactor", table: "PackagingMaterialAllocations", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "Quantity", table: "PackagingMaterialAllocations", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "BaseQuantity", table: "PackagingMaterialAllocations", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // HandlingUnitProducts repeats the UOMFactor, Quantity and BaseQuantity trio, all
            // three kept NOT NULL.
            migrationBuilder.AlterColumn<decimal>(name: "UOMFactor", table: "HandlingUnitProducts", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "Quantity", table: "HandlingUnitProducts", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "BaseQuantity", table: "HandlingUnitProducts", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // MinWeight stays required, so every EggSizes row must carry a lower bound, including
            // the lowest band seeded at 0.
            migrationBuilder.AlterColumn<decimal>(name: "MinWeight", table: "EggSizes", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // Here both nullable and oldNullable are true, so existing NULLs in MaxWeight are
            // carried over and remain allowed. The open-ended seed row written below depends on
            // that.
            migrationBuilder.AlterColumn<decimal>(name: "MaxWeight", table: "EggSizes", type: "NUMERIC", precision: 18, scale: 6, nullable: true, oldClrType: typeof(double), oldType: "REAL", oldNullable: true);
            // Documents gets four columns converted. Three of them stay NOT NULL, and
            // ProductionQuantity stays nullable.
            migrationBuilder.AlterColumn<decimal>(name: "TotalQuantity", table: "Documents", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "QuantityProduced", table: "Documents", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "QuantityPlanned", table: "Documents", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // ProductionQuantity and EggSizes.MaxWeight are the two columns in this method whose
            // NULLs are kept. Every other column converted here stays NOT NULL.
            migrationBuilder.AlterColumn<decimal>(name: "ProductionQuantity", table: "Documents", type: "NUMERIC", precision: 18, scale: 6, nullable: true, oldClrType: typeof(double), oldType: "REAL", oldNullable: true);
            // DocumentLines has the most columns converted, five of them: UOMFactor, Quantity,
            // OrderedQuantity, OrderedBaseQuantity and BaseQuantity.
            migrationBuilder.AlterColumn<decimal>(name: "UOMFactor", table: "DocumentLines", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "Quantity", table: "DocumentLines", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "OrderedQuantity", table: "DocumentLines", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "OrderedBaseQuantity", table: "DocumentLines", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "BaseQuantity", table: "DocumentLines", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // DocumentLineAllocations gets the same UOMFactor, Quantity and BaseQuantity trio as
            // the other allocation and line tables.
            migrationBuilder.AlterColumn<decimal>(name: "UOMFactor", table: "DocumentLineAllocations", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "Quantity", table: "DocumentLineAllocations", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            migrationBuilder.AlterColumn<decimal>(name: "BaseQuantity", table: "DocumentLineAllocations", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // BOMLines.ProductQuantity is the last of the thirty-three column conversions, and it
            // completes them before any seed data is touched.
            migrationBuilder.AlterColumn<decimal>(name: "ProductQuantity", table: "BOMLines", type: "NUMERIC", precision: 18, scale: 6, nullable: false, oldClrType: typeof(double), oldType: "REAL", oldNullable: false);
            // The seed rows are rewritten after the alterations, using decimal literals (the m
            // suffix) so the values match the columns' new CLR type. The columns array and the
            // values array pair up by position, so for this row MaxWeight becomes 63 and MinWeight
            // becomes 53.
            migrationBuilder.UpdateData(table: "EggSizes", keyColumn: "Id", keyValue: new Guid("09c7dd48-541f-4172-b4b9-d6a42c5b5f0b"), columns: ["MaxWeight", "MinWeight"], values: new object[] { 63m, 53m });
            // The four rows form a chain of weight bands in which each MaxWeight equals the next
            // band's MinWeight: 0 to 53, 53 to 63, 63 to 73, and from 73 with no upper bound. This
            // row is the lowest band, starting at 0.
            migrationBuilder.UpdateData(table: "EggSizes", keyColumn: "Id", keyValue: new Guid("3b977cc0-9196-4b79-91f7-bf2ddf70b290"), columns: ["MaxWeight", "MinWeight"], values: new object[] { 53m, 0m });
            // A null MaxWeight marks the open-ended top band, from 73 upward. This value can only
            // be stored because MaxWeight was kept nullable in the alteration above.
            migrationBuilder.UpdateData(table: "EggSizes", keyColumn: "Id", keyValue: new Guid("50022f69-ad05-428a-8db4-7a474164bbf0"), columns: ["MaxWeight", "MinWeight"], values: new object[] { null, 73m });
            // This row covers the band from 63 to 73, between the 53–63 band and the open-ended
            // one, so the four bounds leave no gap between 0 and the top band.
            migrationBuilder.UpdateData(table: "EggSizes", keyColumn: "Id", keyValue: new Guid("d617c125-032b-4c5e-b25d-15ed69346c68"), columns: ["MaxWeight", "MinWeight"], values: new object[] { 73m, 63m });
        }

        /// <inheritdoc />
        protected override void Down(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Down turns each NUMERIC/decimal column back into REAL/double, again through a table
            // rebuild on SQLite. The calls follow the same order as in Up rather than the reverse;
            // each one touches a single column, so the order does not change the result. Values
            // pass through a double again, so a stored 123456789012.123456, with 18 significant
            // digits, holds more than a double keeps exactly and comes back rounded.
            migrationBuilder.AlterColumn<double>(
                name: "Factor",
                table: "UOM",
                type: "REAL",
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            // oldPrecision and oldScale describe the NUMERIC column being replaced. The restored
            // REAL column is given no precision or scale of its own.
            migrationBuilder.AlterColumn<double>(
                name: "Quantity",
                table: "ProductPackagings",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "Quantity",
                table: "ProductPackagingLines",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "Quantity",
                table: "ProductionRunSupplies",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "Quantity",
                table: "ProductionRunProducts",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "PlannedQuantity",
                table: "ProductionRunProducts",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "Quantity",
                table: "ProductHandlingUnitTypeMapping",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "TotalQuantity",
                table: "PackSpecProducts",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "Quantity",
                table: "PackSpecProducts",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "SeparatorQuantityPerLayer",
                table: "PackSpecMaterials",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "QuantityPerLayer",
                table: "PackSpecMaterials",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "Quantity",
                table: "PackSpecMaterials",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "UOMFactor",
                table: "PackagingMaterialAllocations",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "Quantity",
                table: "PackagingMaterialAllocations",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "BaseQuantity",
                table: "PackagingMaterialAllocations",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "UOMFactor",
                table: "HandlingUnitProducts",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "Quantity",
                table: "HandlingUnitProducts",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "BaseQuantity",
                table: "HandlingUnitProducts",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            // The EggSizes bounds revert here, MinWeight first and MaxWeight next, before the seed
            // rows are rewritten at the end of the method.
            migrationBuilder.AlterColumn<double>(
                name: "MinWeight",
                table: "EggSizes",
                type: "REAL",
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            // Both nullable and oldNullable are true, so MaxWeight can still hold the NULL of the
            // open-ended band after it returns to REAL.
            migrationBuilder.AlterColumn<double>(
                name: "MaxWeight",
                table: "EggSizes",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6,
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "TotalQuantity",
                table: "Documents",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "QuantityProduced",
                table: "Documents",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "QuantityPlanned",
                table: "Documents",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            // ProductionQuantity keeps its nullability on the way back as well, mirroring its
            // conversion in Up.
            migrationBuilder.AlterColumn<double>(
                name: "ProductionQuantity",
                table: "Documents",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6,
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "UOMFactor",
                table: "DocumentLines",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "Quantity",
                table: "DocumentLines",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "OrderedQuantity",
                table: "DocumentLines",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "OrderedBaseQuantity",
                table: "DocumentLines",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "BaseQuantity",
                table: "DocumentLines",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "UOMFactor",
                table: "DocumentLineAllocations",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "Quantity",
                table: "DocumentLineAllocations",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AlterColumn<double>(
                name: "BaseQuantity",
                table: "DocumentLineAllocations",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            // BOMLines.ProductQuantity is the last column restored to REAL before the seed rows
            // are reset.
            migrationBuilder.AlterColumn<double>(
                name: "ProductQuantity",
                table: "BOMLines",
                type: "REAL",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            // The seed rows are reset with double literals once the columns are REAL again, so the
            // stored values match the restored double properties. The bounds are the same as in
            // Up, 63 over 53 for this row; only the CLR type of each literal differs.
            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new System.Guid("09c7dd48-541f-4172-b4b9-d6a42c5b5f0b"),
                columns: new[] { "MaxWeight", "MinWeight" },
                values: new object[] { 63.0, 53.0 });

            // This is the lowest band again, from 0.0 up to 53.0.
            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new System.Guid("3b977cc0-9196-4b79-91f7-bf2ddf70b290"),
                columns: new[] { "MaxWeight", "MinWeight" },
                values: new object[] { 53.0, 0.0 });

            // The null upper bound is restored as is, so the top band stays open-ended from 73.0.
            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new System.Guid("50022f69-ad05-428a-8db4-7a474164bbf0"),
                columns: new[] { "MaxWeight", "MinWeight" },
                values: new object[] { null, 73.0 });

            // This restores the 63.0 to 73.0 band, which completes the same contiguous chain of
            // bounds that Up wrote.
            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new System.Guid("d617c125-032b-4c5e-b25d-15ed69346c68"),
                columns: new[] { "MaxWeight", "MinWeight" },
                values: new object[] { 73.0, 63.0 });
        }
    }
}
