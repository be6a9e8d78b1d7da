/*
 * A unit of measure category with no members beyond BaseDbEntity's.
 */
namespace Shared.Common.Entities;

public class UOMCategory : BaseDbEntity
{
}
