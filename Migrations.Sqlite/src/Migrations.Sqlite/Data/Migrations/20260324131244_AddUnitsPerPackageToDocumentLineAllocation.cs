using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <summary>
    /// Migration : ajout de l'attribut UnitsPerPackage (NUMERIC 18,6) à
    /// DocumentLineAllocation et PackagingMaterialAllocation.
    ///
    /// Permet de stocker de manière figée le nombre de colis choisi par l'utilisateur
    /// lors de l'enregistrement (NombreColis = UnitsPerPackage * ValeurSelectionne)
    /// sans dépendre de la valeur courante de ProductPackaging.Quantity
    /// (qui peut monter ou descendre à n'importe quel moment).
    ///
    /// La valeur est rétro-initialisée depuis ProductPackaging.Quantity pour toutes les
    /// lignes existantes de DocumentLineAllocation ayant un ProductPackagingId renseigné.
    /// </summary>
    [DbContext(typeof(AppDbContext))]
    [Migration("20260324131244_AddUnitsPerPackageToDocumentLineAllocation")]
    public partial class AddUnitsPerPackageToDocumentLineAllocation : Migration
    {
        /// <summary>
        /// The UPDATE must run after the columns exist, and the default of 0 fills NOT NULL for
        /// existing rows. Rows without ProductPackagingId, and every existing
        /// PackagingMaterialAllocations row, keep 0. A ProductPackagingId with no matching
        /// ProductPackagings row yields NULL, which the NOT NULL column rejects. Example: packaging
        /// Quantity 12 gives UnitsPerPackage 12.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // 1) PackagingMaterialAllocations.UnitsPerPackage
            migrationBuilder.AddColumn<decimal>(
                name: "UnitsPerPackage",
                table: "PackagingMaterialAllocations",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            // 2) DocumentLineAllocations.UnitsPerPackage
            migrationBuilder.AddColumn<decimal>(
                name: "UnitsPerPackage",
                table: "DocumentLineAllocations",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            // 3) Rétro-initialisation depuis ProductPackagings.Quantity pour les lignes
            //    ayant un ProductPackagingId renseigné.
            migrationBuilder.Sql(@"
                UPDATE DocumentLineAllocations
                SET
                    UnitsPerPackage = (
                        SELECT ProductPackagings.Quantity
                        FROM ProductPackagings
                        WHERE ProductPackagings.Id = DocumentLineAllocations.ProductPackagingId
                    )
                WHERE ProductPackagingId IS NOT NULL
            ");
        }

        /// <summary>
        /// Dropping discards the stored values. Running Up again re-derives them from the Quantity
        /// current at that time, not from the value frozen earlier.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "UnitsPerPackage",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropColumn(
                name: "UnitsPerPackage",
                table: "DocumentLineAllocations");
        }
    }
}
