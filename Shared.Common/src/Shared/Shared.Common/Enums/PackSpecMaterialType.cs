/*
 * Packaging spec material roles with fixed values: Main is 0, Auxiliary is 1.
 */
namespace Shared.Common.Enums;

public enum PackSpecMaterialType
{
    Main = 0,
    Auxiliary = 1
}
