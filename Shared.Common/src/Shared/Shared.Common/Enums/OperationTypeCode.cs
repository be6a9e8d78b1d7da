/*
 * Operation type codes with explicit values 0 to 15, Incoming through PurchaseOrder; because each
 * number is set by hand, reordering members leaves them unchanged.
 */
namespace Shared.Common.Enums;

public enum OperationTypeCode
{
    Incoming = 0,
    Outgoing = 1,
    Internal = 2,
    External = 3,
    Hatchery = 4,
    Adjustment = 5,
    Production = 6,
    ProductionIn = 7,
    ProductionOut = 8,
    Input = 9,
    Output = 10,
    Movement = 11,
    StockInitial = 12,
    WasteOutput = 13,
    ProductionOrder = 14,
    PurchaseOrder = 15
}
