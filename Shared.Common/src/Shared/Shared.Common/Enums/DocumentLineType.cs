/*
 * Document line kinds with explicit values 0 to 8, Section through ProductionMovement.
 */
namespace Shared.Common.Enums;

public enum DocumentLineType
{
    Section = 0,
    Note = 1,
    Item = 2,
    Consumable = 3,
    Component = 4,
    EggInputComponent = 5,
    FinishedProduct = 6,
    ByProduct = 7,
    ProductionMovement = 8
}
