using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>What a production run needs of one product to be replenished.</summary>
public class ProductionReplenishmentModel
{
    public Product Product { get; set; } = null!;
}
