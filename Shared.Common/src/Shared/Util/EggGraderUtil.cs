/*
 * Helpers for egg graders: the include paths a production run loads with its grader, a parser that
 * turns a grader's track group to lane mapping string into LaneGroup lists, and an order-sensitive
 * comparison of two such lists. The parser splits groups on ';', each group on ':', and hands each
 * side to ParseNumbers for numbers and ranges; malformed text throws FormatException.
 */
using Shared.Common.Entities;
using Shared.Common.Models;

namespace Shared.Util;

public static class EggGraderUtil
{
    // The egg grader part of ProductionRunUtil.Includes: what a production run needs of its grader.
    public static string[] ProductionRunIncludes
    {
        // Every nested path is listed together with each of its prefixes, so every level from the
        // equipment down to the consumable product's unit and that unit's base unit is loaded;
        // each read builds a new array.
        get =>
        [
            nameof(EggGrader.EggGraderEquipments),
            $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}",
            $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}",
            $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}.{nameof(Product.ProductType)}",
            $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}.{nameof(Product.ProductUoms)}",
            $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}.{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
            $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}.{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}.{nameof(UOM.BaseUom)}",
            $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}.{nameof(Product.StockTrackingType)}",
            $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}.{nameof(Product.UOM)}",
            $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.UOM)}",
            nameof(EggGrader.EggGraderType),
            nameof(EggGrader.LayingHouses),
            nameof(EggGrader.PackingCenterLocation)
        ];
    }

    /// <summary>
    /// Reads the track group to lane mapping of a grader: groups separated by ';', each "tracks:lanes", where tracks and
    /// lanes are lists of numbers and ranges ("1,2:1-6;3,4:7-12"). Tracks outside 1..numTracks are left out.
    /// </summary>
    public static List<LaneGroup> ParseZoneLaneMappings(int numTracks, string? trackGroupLaneMappingStr)
    {
        var laneGroups = new List<LaneGroup>();
        // A null string reads as empty and yields an empty list; empty groups from doubled or
        // trailing ';' are skipped.
        foreach (var group in (trackGroupLaneMappingStr ?? string.Empty).Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            // Exactly one ':' is required: "1:2:3" throws, while "1:" passes with an empty lane
            // list.
            var parts = group.Split(':', StringSplitOptions.TrimEntries);
            if (parts.Length != 2)
                throw new FormatException($"Mapeamento de pistas/linhas inválido: '{group}'");

            // Tracks are filtered to the grader's range but lanes are not: with numTracks 2,
            // "1,3:1-6" keeps track 1 with lanes 1 to 6, and a group left with no track, such as
            // "3:7", is dropped.
            var tracks = ParseNumbers(parts[0]).Where(t => t >= 1 && t <= numTracks).ToList();
            if (tracks.Count > 0)
                laneGroups.Add(new LaneGroup(tracks, ParseNumbers(parts[1])));
        }
        return laneGroups;
    }

    /// <summary>
    /// Group order matters, so the same groups listed in another order compare unequal; tracks and
    /// lanes come sorted from ParseNumbers, so their order in the text does not.
    /// </summary>
    public static bool CompareZoneLaneMappings(List<LaneGroup> a, List<LaneGroup> b) =>
        a.Count == b.Count && a.Zip(b).All(x => x.First.Tracks.SequenceEqual(x.Second.Tracks) && x.First.Lanes.SequenceEqual(x.Second.Lanes));

    private static List<int> ParseNumbers(string numbers)
    {
        // The SortedSet returns numbers ascending and drops repeats: "3,1-2,2" gives 1, 2, 3.
        var result = new SortedSet<int>();
        foreach (var item in numbers.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var range = item.Split('-', StringSplitOptions.TrimEntries);
            // A single number splits into one part, so range[0] and range[^1] are the same and it
            // becomes a one-number range; "6-1", "1-2-3" or a non-number throws.
            if (!int.TryParse(range[0], out var from) || !int.TryParse(range[^1], out var to) || range.Length > 2 || to < from)
                throw new FormatException($"Mapeamento de pistas/linhas inválido: '{item}'");
            for (var n = from; n <= to; n++)
                result.Add(n);
        }
        return result.ToList();
    }
}
