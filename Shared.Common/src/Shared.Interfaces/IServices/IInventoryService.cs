using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

/// <summary>
/// Stock here follows from documents; StockLevelReference identifies one level from
/// GetStockLevelsAsync without carrying its entities, and every query takes the same
/// InventoryFilter.
/// </summary>
public interface IInventoryService
{
    /// <summary>
    /// Stock per product, packaging, location, handling unit and lot, from the documents whose type and status move stock.
    /// </summary>
    Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter filter, bool showHandlingUnitsInLocation, bool includeZeroStock);

    /// <summary>The stock's moves, oldest first: each move out of a location, then into the next.</summary>
    Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter filter);

    /// <summary>The handling units with stock available in the location (of products of the type, when given).</summary>
    Task<List<HandlingUnit>> GetHandlingUnitsInLocationAsync(Guid locationId, Guid? productTypeId);

    /// <summary>The quantity in stock of each product, in the product's unit.</summary>
    Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter filter);
}
