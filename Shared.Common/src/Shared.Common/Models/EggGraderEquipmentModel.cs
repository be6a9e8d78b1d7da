/*
 * Wraps one piece of egg grader equipment, exposing its track and consumable models that are built
 * once from the entity's list, with null giving none; unlike SyncCollection, changes to this
 * collection do not reach the entity.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class EggGraderEquipmentModel(EggGraderEquipment eggGraderEquipment) : BaseEntityModel<EggGraderEquipment>(eggGraderEquipment)
{
    public int EggGraderTrack => _entity.EggGraderTrack;

    public ObservableCollection<EggGraderEquipmentConsumableModel> EggGraderEquipmentConsumables { get; } =
        new((eggGraderEquipment.EggGraderEquipmentConsumables ?? []).Select(c => new EggGraderEquipmentConsumableModel(c)));
}
