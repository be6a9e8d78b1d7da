/*
 * Sort directions Ascending and Descending, valued 0 and 1 by declaration order.
 */
namespace Shared.Common.ValueObjects;

public enum SortDirection
{
    Ascending,
    Descending
}
