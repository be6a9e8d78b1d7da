/*
 * Wraps an egg grader equipment consumable, exposing only its product, read-only.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class EggGraderEquipmentConsumableModel(EggGraderEquipmentConsumable eggGraderEquipmentConsumable)
    : BaseEntityModel<EggGraderEquipmentConsumable>(eggGraderEquipmentConsumable)
{
    public Product? Product => _entity.Product;
}
