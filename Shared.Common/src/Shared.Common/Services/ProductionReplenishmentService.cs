using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.Common.Services;

/// <summary>
/// What a production run needs at its origin location: the components of the BOMs and packagings of its products
/// (for what is left of their planned quantity) and the raw eggs of its supplies fed straight from handling units;
/// with the stock of each there.
/// </summary>
public class ProductionReplenishmentService(IInventoryService inventoryService, IProductService productService)
{
    /// <param name="productionRun">The run, as loaded with ProductionRunUtil.Includes.</param>
    /// <param name="productionRunProductId">Only what this product of the run needs; otherwise what its unfinished products need,
    /// and, as not required, the other products in stock at the origin location.</param>
    /// <param name="showCompleted">Also the needs that are met (stock, not running low).</param>
    /// <param name="filterLocations">Only the stock at the origin location counts; otherwise also what is loaded on the run's grader.</param>
    /// <param name="useNextProductPackaging">The products' next packaging, for those that have one, instead of their current one.</param>
    public async Task<List<ProductionReplenishmentModel>> CalculateReplenishmentsAsync(ProductionRunModel productionRun, Guid? productionRunProductId = null,
        bool showCompleted = true, bool filterLocations = true, bool useNextProductPackaging = false)
    {
        // One need per product id, adding up quantities and the supplies behind them.
        var needs = new Dictionary<Guid, Requirement>();
        void Need(Product? product, decimal quantity, Guid? supplyId = null)
        {
            // Products without an id cannot be keyed, so they are skipped.
            if (product?.Id is not Guid id) return;
            var requirement = needs.TryGetValue(id, out var r) ? r : needs[id] = new Requirement(product);
            requirement.Quantity += quantity;
            if (supplyId is Guid s) requirement.SupplyIds.Add(s);
        }

        // With a product id, that product is taken even when it is finished.
        var products = productionRun.ProductionRunProducts
            .Where(p => productionRunProductId is null ? !p.IsFinished : p.Id == productionRunProductId).ToList();
        foreach (var product in products.Select(p => p.GetEntity()))
        {
            // Never negative: planned 100 with 120 done gives 0. Its lines are still required,
            // with 0 needed.
            var left = Math.Max(0, product.PlannedQuantity - product.Quantity);
            // Raw eggs are left to the supplies below. Quantities scale by BOM size, and a size of
            // 0 counts as 1: 50 left of a BOM for 10 that needs 2 gives 10.
            foreach (var line in product.BOM?.Lines.Where(l => l.Product?.ProductType?.Code != ProductType.RawEgg) ?? [])
                Need(line.Product, left * line.ProductQuantity / (product.BOM!.Quantity == 0 ? 1 : product.BOM.Quantity));
            // Falls back to the current packaging when the next one is not asked for or not set.
            var packaging = useNextProductPackaging && product.NextProductPackaging is not null ? product.NextProductPackaging : product.ProductPackaging;
            foreach (var line in packaging?.ProductPackagingLines ?? [])
                Need(line.Product, left * line.Quantity / (packaging!.Quantity == 0 ? 1 : packaging.Quantity));
        }

        // With a product, only the supplies that feed its lanes, or all supplies when it has no
        // lanes. DistinctBy below drops a supply found twice.
        var supplies = productionRunProductId is null
            ? productionRun.ProductionRunSupplies
            : products.SelectMany(p => p.Lanes.Count > 0 ? productionRun.GetCurrentSuppliesForLanes(p.Lanes) : productionRun.ProductionRunSupplies);
        var rawEggs = new Dictionary<Guid, Product?>();
        foreach (var supply in supplies.Where(s => s.InfeedTypeCode == InfeedTypeCode.Direct).DistinctBy(s => s.Id))
        {
            if ((supply.EggProductionSystemId ?? supply.EggProductionSystem?.Id) is not Guid systemId) continue;
            // One lookup per production system. A null result is cached too, and Need then ignores
            // it.
            if (!rawEggs.TryGetValue(systemId, out var rawEgg))
                rawEggs[systemId] = rawEgg = (await productService.GetRawEggProductsWithDefectAsync(systemId, ProductUtil.MinimalIncludes))
                    .FirstOrDefault(p => p.EggDefectId == null);
            Need(rawEgg, supply.GetEntity().Quantity, supply.Id);
        }

        var originId = productionRun.GetEntity().OriginLocationId ?? throw new Exception("Produção sem local de origem");
        // With a product, only stock of what it needs counts. Otherwise all stock at the origin
        // counts, and whatever nothing needs shows as not required.
        var levels = (await inventoryService.GetStockLevelsAsync(new InventoryFilter { LocationIds = [originId], IncludeVirtual = true }, true, false))
            .Where(l => productionRunProductId is null || needs.ContainsKey(l.Product.Id!.Value)).ToList();
        // Grader stock is added only for needed products. The query is skipped when nothing is
        // needed.
        if (!filterLocations && needs.Count > 0)
            levels.AddRange((await inventoryService.GetStockLevelsAsync(new InventoryFilter { ProductIds = needs.Keys.ToList(), IncludeVirtual = true }, true, false))
                .Where(l => l.Location.EggGraderId != null && l.Location.EggGraderId == productionRun.EggGraderId));

        // What nothing needs any more but is in stock there comes as not required.
        var replenishments = needs.Values
            .Concat(levels.Where(l => !needs.ContainsKey(l.Product.Id!.Value)).DistinctBy(l => l.Product.Id).Select(l => new Requirement(l.Product) { IsRequired = false }))
            .Select(n =>
            {
                var replenishment = new ProductionReplenishmentModel { Product = n.Product, IsRequired = n.IsRequired, ProductionRunSupplyIds = n.SupplyIds };
                replenishment.Lines = levels.Where(l => l.Product.Id == n.Product.Id).Select(l => new ProductionReplenishmentLineModel { Parent = replenishment, StockLevel = l }).ToList();
                replenishment.Stock = replenishment.Lines.Sum(l => l.StockLevel!.Quantity);
                // Stock 20 for a need of 30 is running low. Stock 0 is not running low, but it is
                // kept below as missing.
                replenishment.IsRunningLow = n.IsRequired && replenishment.Stock > 0 && replenishment.Stock < n.Quantity;
                return replenishment;
            });
        // Without showCompleted, required products that have stock and are not running low drop
        // out.
        return replenishments
            .Where(r => showCompleted || !r.IsRequired || r.Stock <= 0 || r.IsRunningLow)
            .OrderByDescending(r => r.IsRequired).ThenBy(r => r.Product.Name)
            .ToList();
    }

    /// <summary>Everything the run's product needs (with its next packaging, when asked) is in stock at the production.</summary>
    public async Task<bool> HasNecessaryReplenishmentsAsync(ProductionRunModel productionRun, Guid productionRunProductId, bool useNextProductPackaging = false) =>
        (await CalculateReplenishmentsAsync(productionRun, productionRunProductId, true, false, useNextProductPackaging)).All(r => r.Stock > 0);

    /// <summary>
    /// Quantity sums what the lines and supplies need. IsRequired is false only for stock that
    /// nothing needs.
    /// </summary>
    private sealed class Requirement(Product product)
    {
        public Product Product { get; } = product;
        public bool IsRequired { get; init; } = true;
        public decimal Quantity { get; set; }
        public List<Guid> SupplyIds { get; } = [];
    }
}
