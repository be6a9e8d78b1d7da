using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>Confirms returning a replenishment's stock to the location it came from: the quantity, up to what is there.</summary>
public class ProductionReturnReplenishmentDialog(StockLevel stockLevel, Location destinationLocation, decimal quantity)
    : NumericInputDialog(
        "Devolver abastecimento",
        $"{stockLevel.Product.Name} ({stockLevel.HandlingUnit?.HandlingUnitIdentifier ?? stockLevel.Lot?.Code}) para {destinationLocation.Name}\nQuantidade ({stockLevel.UOM.Name})",
        quantity, 0, stockLevel.Quantity);
