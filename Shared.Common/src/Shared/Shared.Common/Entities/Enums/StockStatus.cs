/*
 * Stock states with fixed values: Available is 0, UsedInPackaging is 1.
 */
namespace Data.Entities.Enums;

public enum StockStatus
{
    Available = 0,
    UsedInPackaging = 1,
}
