/*
 * Unit of measure kinds with fixed values: Global is 0, Product is 1.
 */
namespace Data.Entities.Enums;

public enum UomType
{
    Global = 0,
    Product = 1
}
