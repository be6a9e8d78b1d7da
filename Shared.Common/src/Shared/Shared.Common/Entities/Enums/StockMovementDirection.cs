/*
 * Stock movement directions with fixed values: In is 0, Out is 1.
 */
namespace Data.Entities.Enums;

public enum StockMovementDirection
{
    In = 0,
    Out = 1
}
