/*
 * Entity Framework Core migration that seeds one document type and its six status mappings into
 * the AppDbContext database. Up first inserts the DocumentTypes row, then the mapping rows, each
 * carrying that row's Id as DocumentTypeId. Each row is hard-coded with fixed Guid keys.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251120094338_InsertProductionBatchDocumentType")]
    public partial class InsertProductionBatchDocumentType : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Values are positional, so each one must stay at the same index as its column name.
            // CreatedAt and UpdatedAt are set to DateTime.MinValue rather than the current time.
            migrationBuilder.InsertData(table: "DocumentTypes", columns: ["Id", "Code", "Description", "AffectsStock", "OperationTypeCode", "CreatedAt", "UpdatedAt", "IsDeleted"], values: [new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), "LP", "Lote de Produção", true, "productionOrder", DateTime.MinValue, DateTime.MinValue, false]);
            // Each inner row is one mapping, with values in column order. IsInitial is true only
            // for SortOrder 2, and IsFinal for 5 and 6. MovesStockIn and MovesStockOut are true
            // for 3 to 5, and AllowEdit for 1 to 3. Only row 6 has CanBeCanceled and CanBeSelected
            // false.
            migrationBuilder.InsertData(table: "DocumentTypeDocumentStatusMappings", columns: ["Id", "DocumentTypeId", "DocumentStatusId", "IsInitial", "IsFinal", "AllowEdit", "MovesStockIn", "MovesStockOut", "MovesIncoming", "MovesOutgoing", "CanBeCanceled", "CanBeSelected", "SortOrder", "CreatedAt", "UpdatedAt", "IsDeleted"], values: new object[,]
                {
                    { new Guid("a5bb21c5-9cd1-401f-9753-f2b61fb0962d"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), false, false, true, false, false, false, false, true, true, 1, DateTime.MinValue, DateTime.MinValue, false },
                    { new Guid("4e1d9db7-05e3-4248-a97f-9304495085b9"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), true, false, true, false, false, false, false, true, true, 2, DateTime.MinValue, DateTime.MinValue, false },
                    { new Guid("21f5c8c1-bdf1-4669-9b86-a77fcbdad9d9"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), new Guid("479c4560-9487-4c6c-9ed2-ccd2d29018dc"), false, false, true, true, true, false, false, true, true, 3, DateTime.MinValue, DateTime.MinValue, false },
                    { new Guid("2f91c74e-1236-425a-8042-bdc464e44b5d"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), false, false, false, true, true, false, false, true, true, 4, DateTime.MinValue, DateTime.MinValue, false },
                    { new Guid("204ca30e-44fb-48d1-b083-45afebbf621b"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), false, true, false, true, true, false, false, true, true, 5, DateTime.MinValue, DateTime.MinValue, false },
                    { new Guid("e07e6e6f-d87e-402f-987b-05bda9742c6a"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), false, true, false, false, false, false, false, false, false, 6, DateTime.MinValue, DateTime.MinValue, false },
                });
        }

        /// <summary>
        /// Empty parameterless constructor that does no work, so the class can be created without
        /// arguments.
        /// </summary>
        public InsertProductionBatchDocumentType()
        {
        }
    }
}
