/*
 * Wraps an egg grader: LaneGroups parses the track-to-lane mapping string through EggGraderUtil on
 * every read, while the equipment models are built once at construction, with a null list giving
 * none, and are not synced back.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;
using Shared.Util;

namespace Shared.Common.Models;

public class EggGraderModel(EggGrader eggGrader) : BaseEntityModel<EggGrader>(eggGrader)
{
    public List<LaneGroup> LaneGroups => EggGraderUtil.ParseZoneLaneMappings(_entity.NumTracks, _entity.TrackGroupLaneMappingStr);

    public bool HasAccumulator => _entity.HasAccumulator;

    public ObservableCollection<EggGraderEquipmentModel> EggGraderEquipments { get; } =
        new((eggGrader.EggGraderEquipments ?? []).Select(e => new EggGraderEquipmentModel(e)));
}
