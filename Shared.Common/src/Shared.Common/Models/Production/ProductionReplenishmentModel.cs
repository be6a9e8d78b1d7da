using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

/// <summary>What a production run needs of one product to be replenished, and the stock of it at the production.</summary>
public class ProductionReplenishmentModel
{
    /// <summary>
    /// Set by whoever builds the model; it is null until then.
    /// </summary>
    public Product Product { get; set; } = null!;

    /// <summary>Something of the run still needs the product; when not, its stock at the production is to be returned.</summary>
    public bool IsRequired { get; set; }

    /// <summary>There is stock, but less than what the run still needs.</summary>
    public bool IsRunningLow { get; set; }

    /// <summary>
    /// Sum of the quantities of the stock levels in Lines. It is 0 when the product is needed but
    /// has no stock there.
    /// </summary>
    public decimal Stock { get; set; }
    public List<ProductionReplenishmentLineModel> Lines { get; set; } = [];

    /// <summary>The supplies whose eggs the product is.</summary>
    public List<Guid> ProductionRunSupplyIds { get; set; } = [];
}

/// <summary>One stock level of a replenishment's product at the production.</summary>
public class ProductionReplenishmentLineModel
{
    public ProductionReplenishmentModel Parent { get; set; } = null!;
    public StockLevel? StockLevel { get; set; }
}
