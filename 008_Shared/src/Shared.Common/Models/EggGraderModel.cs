using Shared.Common.Entities;
using Shared.Util;

namespace Shared.Common.Models;

public class EggGraderModel(EggGrader eggGrader) : BaseEntityModel<EggGrader>(eggGrader)
{
    public List<LaneGroup> LaneGroups => EggGraderUtil.ParseZoneLaneMappings(_entity.NumTracks, _entity.TrackGroupLaneMappingStr);
}
