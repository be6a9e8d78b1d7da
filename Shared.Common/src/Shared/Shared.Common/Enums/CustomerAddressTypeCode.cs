/*
 * Customer address kinds with fixed values: Fiscal is 0, Shipping is 1.
 */
namespace Shared.Common.Enums;

public enum CustomerAddressTypeCode
{
    Fiscal = 0,
    Shipping = 1
}
