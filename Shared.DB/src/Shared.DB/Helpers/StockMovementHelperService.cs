/*
 * Builds an internal movement document, not saved, that moves stock of one stock level from its
 * location to another. The product is read only for its id and unit, then one item line holding
 * one allocation is assembled; the caller decides when to store the document.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;

namespace Shared.Common.Helpers;

public class StockMovementHelperService(AppDbContext dbContext)
{
    /// <summary>
    /// An MS ("Movimento Interno") document, finished so that it moves stock, that takes <paramref name="quantity"/>
    /// (in the product's unit) of the referenced stock level (product, packaging, lot, handling unit) from its
    /// location to <paramref name="destinationLocationId"/>. It is returned unsaved.
    /// </summary>
    public async Task<Document> CreateMSDocumentAsync(Series series, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId)
    {
        // Read untracked; an unknown product id throws before anything is built.
        var product = await dbContext.Products.AsNoTracking().FirstOrDefaultAsync(p => p.Id == stockLevelReference.ProductId)
            ?? throw new Exception("Produto não encontrado");

        // The allocation names both ends of the move, and the handling unit is the same on both
        // sides, so the stock stays with its handling unit.
        var allocation = new DocumentLineAllocation
        {
            ProductId = product.Id,
            ProductPackagingId = stockLevelReference.ProductPackagingId,
            LotId = stockLevelReference.LotId,
            OriginLocationId = stockLevelReference.LocationId,
            OriginHandlingUnitId = stockLevelReference.HandlingUnitId,
            DestinationLocationId = destinationLocationId,
            DestinationHandlingUnitId = stockLevelReference.HandlingUnitId,
            Quantity = quantity,
            UOMId = product.UOMId,
            MainUOMId = product.UOMId,
            MainUOMQuantity = quantity,
            UOMToMainNumerator = 1,
            UOMToMainDenominator = 1
        };
        // The quantity is already in the product's own unit, so the line's unit and main unit are
        // that unit and every conversion factor is 1: a quantity of 12 is 12 in the main unit too.
        var line = new DocumentLine
        {
            LineNumber = 1,
            DocumentLineType = DocumentLineType.Item,
            ProductId = product.Id,
            ProductPackagingId = stockLevelReference.ProductPackagingId,
            Quantity = quantity,
            UOMId = product.UOMId,
            MainUOMId = product.UOMId,
            MainUOMQuantity = quantity,
            UOMToMainFactor = 1,
            UOMToMainNumerator = 1,
            UOMToMainDenominator = 1,
            DocumentLineAllocations = [allocation]
        };
        // The date is local time, and the document's origin and destination repeat the
        // allocation's locations.
        return new Document
        {
            DocumentTypeId = DocumentType.MSId,
            DocumentStatusId = DocumentStatus.FinishedId,
            SeriesId = series.Id,
            Date = DateTime.Now,
            OriginLocationId = stockLevelReference.LocationId,
            DestinationLocationId = destinationLocationId,
            DocumentLines = [line]
        };
    }
}
