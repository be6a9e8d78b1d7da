/*
 * Optional criterion for listing suppliers by whether they have laying houses.
 */
namespace Shared.Common.Filters;

public class SupplierFilter
{
    public bool? HasLayingHouses { get; set; }
}
