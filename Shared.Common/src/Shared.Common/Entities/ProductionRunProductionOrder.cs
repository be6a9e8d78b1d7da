/*
 * An entity with no members beyond those of BaseDbEntity.
 */
namespace Shared.Common.Entities;

public class ProductionRunProductionOrder : BaseDbEntity
{
}
