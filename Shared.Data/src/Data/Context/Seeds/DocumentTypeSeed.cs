/*
 * Declares the fixed list of document types as Entity Framework Core seed data, so migrations keep
 * these rows in the DocumentType table under stable Ids taken from constants on the entity. Each
 * row pairs a two-letter code and a Portuguese description with an operation type and with flags
 * for stock impact, use of an in-transit location, active state, and availability on fixed and
 * mobile terminals. Seed is given the ModelBuilder while the model is being configured, alongside
 * the other seed classes.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Data.Seeds;

internal static class DocumentTypeSeed
{
    /// <summary>
    /// HasData only records these rows in the model; the inserts or updates happen when a migration
    /// built from that model is applied.
    /// </summary>
    public static void Seed(ModelBuilder modelBuilder)
    {
        // Several operation types are shared: AS and SI both use StockInitial, OP and LP use
        // ProductionOrder, and RF and RM use PurchaseOrder, so the code, not the operation type,
        // tells these rows apart. GT is the only row that uses the in-transit location. EC and RF
        // do not affect stock, and AS, DF, OP and SI are seeded inactive. EX and GT are offered on
        // both terminal kinds, while GR, MS and RM are offered only on mobile.
        modelBuilder.Entity<DocumentType>().HasData(
            new DocumentType { Id = DocumentType.ASId, Code = "AS", Description = "Ajuste de Stock", OperationTypeCode = OperationTypeCode.StockInitial, AffectsStock = true, UsesInTransitLocation = false, IsActive = false, IsAvailableInFixedTerminal = false, IsAvailableInMobileTerminal = false },
            new DocumentType { Id = DocumentType.DFId, Code = "DF", Description = "Devolução ao Fornecedor", OperationTypeCode = OperationTypeCode.Input, AffectsStock = true, UsesInTransitLocation = false, IsActive = false, IsAvailableInFixedTerminal = false, IsAvailableInMobileTerminal = false },
            new DocumentType { Id = DocumentType.ECId, Code = "EC", Description = "Encomenda de Cliente", OperationTypeCode = OperationTypeCode.Input, AffectsStock = false, UsesInTransitLocation = false, IsActive = true, IsAvailableInFixedTerminal = false, IsAvailableInMobileTerminal = false },
            new DocumentType { Id = DocumentType.EXId, Code = "EX", Description = "Expediçao", OperationTypeCode = OperationTypeCode.Input, AffectsStock = true, UsesInTransitLocation = false, IsActive = true, IsAvailableInFixedTerminal = true, IsAvailableInMobileTerminal = true },
            new DocumentType { Id = DocumentType.GRId, Code = "GR", Description = "Guia de Recolha", OperationTypeCode = OperationTypeCode.WasteOutput, AffectsStock = true, UsesInTransitLocation = false, IsActive = true, IsAvailableInFixedTerminal = false, IsAvailableInMobileTerminal = true },
            new DocumentType { Id = DocumentType.GTId, Code = "GT", Description = "Guia de Transporte", OperationTypeCode = OperationTypeCode.Movement, AffectsStock = true, UsesInTransitLocation = true, IsActive = true, IsAvailableInFixedTerminal = true, IsAvailableInMobileTerminal = true },
            new DocumentType { Id = DocumentType.MSId, Code = "MS", Description = "Movimento Interno", OperationTypeCode = OperationTypeCode.Output, AffectsStock = true, UsesInTransitLocation = false, IsActive = true, IsAvailableInFixedTerminal = false, IsAvailableInMobileTerminal = true },
            new DocumentType { Id = DocumentType.OPId, Code = "OP", Description = "Ordem de Produção", OperationTypeCode = OperationTypeCode.ProductionOrder, AffectsStock = true, UsesInTransitLocation = false, IsActive = false, IsAvailableInFixedTerminal = false, IsAvailableInMobileTerminal = false },
            new DocumentType { Id = DocumentType.LPId, Code = "LP", Description = "Lote de Produção", OperationTypeCode = OperationTypeCode.ProductionOrder, AffectsStock = true, UsesInTransitLocation = false, IsActive = true, IsAvailableInFixedTerminal = false, IsAvailableInMobileTerminal = false },
            new DocumentType { Id = DocumentType.RFId, Code = "RF", Description = "Requisição a Fornecedor", OperationTypeCode = OperationTypeCode.PurchaseOrder, AffectsStock = false, UsesInTransitLocation = false, IsActive = true, IsAvailableInFixedTerminal = false, IsAvailableInMobileTerminal = false },
            new DocumentType { Id = DocumentType.RMId, Code = "RM", Description = "Recepção de Mercadorias", OperationTypeCode = OperationTypeCode.PurchaseOrder, AffectsStock = true, UsesInTransitLocation = false, IsActive = true, IsAvailableInFixedTerminal = false, IsAvailableInMobileTerminal = true },
            new DocumentType { Id = DocumentType.SIId, Code = "SI", Description = "Stock Inicial", OperationTypeCode = OperationTypeCode.StockInitial, AffectsStock = true, UsesInTransitLocation = false, IsActive = false, IsAvailableInFixedTerminal = false, IsAvailableInMobileTerminal = false }
        );
    }
}
