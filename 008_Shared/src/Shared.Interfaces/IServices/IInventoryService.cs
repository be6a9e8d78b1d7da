using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IInventoryService
{
    /// <summary>
    /// Stock per product, packaging, location, handling unit and lot, from the documents whose type and status move stock.
    /// </summary>
    Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter filter, bool showHandlingUnitsInLocation, bool includeZeroStock);
}
