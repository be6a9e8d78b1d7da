/*
 * Unit tests for the shared utility helpers, all run on fixed inputs without the app fixture.
 * Include-path lists are checked by reflection against the entity classes. Date adjustment, egg
 * size code and description, sequence scope keys and their hashes, string cleaning, trade lot
 * codes and name-based UUIDs are each compared with exact expected values. The only shared state
 * is the three read-only egg sizes used by the egg size tests.
 */
using System.Reflection;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Util;

namespace Backend.Tests;

public class SharedCommonUtilTests
{
    /// <summary>
    /// Each row pairs a root entity type with an include list whose dotted paths must start from
    /// that type; a new include list is only checked once a row for it is added here.
    /// </summary>
    public static TheoryData<Type, string[]> IncludeLists => new()
    {
        { typeof(Document), DocumentUtil.QRCodeIncludes }, { typeof(Document), DocumentUtil.PdaListIncludes },
        { typeof(Document), DocumentUtil.DocumentIncludes }, { typeof(Document), DocumentUtil.DocumentECIncludes },
        { typeof(Document), DocumentUtil.DocumentRFIncludes }, { typeof(Document), DocumentUtil.DocumentEXIncludes },
        { typeof(Document), DocumentUtil.DocumentOPIncludes }, { typeof(Document), DocumentUtil.DocumentLPIncludes },
        { typeof(Document), DocumentUtil.DocumentRMIncludes }, { typeof(Document), DocumentUtil.DocumentMSIncludes },
        { typeof(Document), DocumentUtil.DocumentGRIncludes }, { typeof(Document), DocumentUtil.DocumentGTIncludes },
        { typeof(Product), ProductUtil.EditIncludes }, { typeof(Product), ProductUtil.MinimalIncludes },
        { typeof(Product), ProductUtil.ProductionRunIncludes }, { typeof(ProductUom), ProductUomUtil.ProductIncludes },
        { typeof(Supplier), SupplierUtil.Includes }, { typeof(Terminal), TerminalUtil.EditIncludes },
        { typeof(Terminal), TerminalUtil.PdaIncludes }, { typeof(ProductionRun), ProductionRunUtil.Includes },
    };

    [Theory]
    [MemberData(nameof(IncludeLists))]
    public void IncludePaths_FollowNavigationsOfTheEntities(Type root, string[] includes)
    {
        foreach (var path in includes)
        {
            var type = root;
            // A path such as "X.Y" is resolved as property X on the root, then property Y on X's
            // type, so each segment is looked up on the type reached by the one before it.
            foreach (var segment in path.Split('.'))
            {
                // Only public instance properties count, so a static or non-public property with
                // the segment's name still fails the next assertion.
                var property = type.GetProperty(segment, BindingFlags.Public | BindingFlags.Instance);
                Assert.True(property is not null, $"{path}: {type.Name} has no {segment}");
                // A List<T> property continues the walk into T, so collection navigations resolve
                // to their element type; other collection types are not unwrapped and would fail
                // the navigation check below.
                type = property!.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(List<>)
                    ? property.PropertyType.GetGenericArguments()[0]
                    : property.PropertyType;
                // Every segment, not just the last, must land on a BaseDbEntity subclass, so a
                // path that reaches a scalar property such as a string or Guid fails here.
                Assert.True(type.IsSubclassOf(typeof(BaseDbEntity)), $"{path}: {segment} is no navigation");
            }
        }
    }

    [Fact]
    public void AdjustTime_KeepsNowForToday_EndOfDayForPastDays_MidnightForFutureDays()
    {
        // The clock is read before and after the call, so today's 03:00 must come back as the
        // current time at the call, not as 03:00.
        var before = DateTime.Now;
        var today = DocumentUtil.AdjustTime(DateTime.Today.AddHours(3));
        Assert.InRange(today, before, DateTime.Now);

        // A past day is moved to its last tick: 23:59:59 plus 9,999,999 ticks of 100 ns each gives
        // 23:59:59.9999999.
        Assert.Equal(new DateTime(2024, 5, 10, 23, 59, 59).AddTicks(9_999_999), DocumentUtil.AdjustTime(new DateTime(2024, 5, 10, 8, 30, 0)));

        var tomorrow = DateTime.Today.AddDays(1);
        // Tomorrow at 15:00 must come back as tomorrow at 00:00.
        Assert.Equal(tomorrow, DocumentUtil.AdjustTime(tomorrow.AddHours(15)));
    }

    /// <summary>
    /// Only the egg size mappings are set, in the order given, so the helpers see exactly these
    /// sizes.
    /// </summary>
    private static Product ProductWithSizes(params EggSize[] sizes) =>
        new() { ProductEggSizeMappings = sizes.Select(s => new ProductEggSizeMapping { EggSize = s }).ToList() };

    /// <summary>
    /// The sizes share their bounds: M's maximum 63 is L's minimum, L's maximum 73 is XL's minimum,
    /// and XL has no maximum.
    /// </summary>
    private static readonly EggSize M = new() { Code = "M", Name = "Médio", MinWeight = 53m, MaxWeight = 63m };
    private static readonly EggSize L = new() { Code = "L", Name = "Grande", MinWeight = 63m, MaxWeight = 73m };
    private static readonly EggSize XL = new() { Code = "XL", Name = "Gigante", MinWeight = 73m, MaxWeight = null };

    [Fact]
    public void EggSizeCode_JoinsTheMappedSizes()
    {
        // Codes are joined with "/" in mapping order, so M then L gives "M/L".
        Assert.Equal("M/L", ProductWithSizes(M, L).GetEggSizeCode());
    }

    [Fact]
    public void EggSizeDescription_NamesOneSize_OrSpansTheWeights_OpenEndedWhenASizeHasNoMaximum()
    {
        Assert.Equal("", ProductWithSizes().GetEggSizeDescription());
        Assert.Equal("Grande", ProductWithSizes(L).GetEggSizeDescription());
        // Two sizes span from the lowest minimum to the highest maximum: M (53 to 63) and L (63 to
        // 73) give ">= 53g e < 73g", inclusive below and exclusive above.
        Assert.Equal(">= 53g e < 73g", ProductWithSizes(M, L).GetEggSizeDescription());
        // With XL among the sizes there is no upper bound, so L and XL give only ">= 63g".
        Assert.Equal(">= 63g", ProductWithSizes(L, XL).GetEggSizeDescription());
    }

    [Fact]
    public void ScopeKey_MarksMissingPartsAndHashesStably()
    {
        var packingCenter = Guid.Parse("0f68b113-5566-49c7-b928-99ae4a5d5290");

        var key = SequenceCounterUtil.BuildScopeKey(SequenceScopeTypeCode.Lpn, new DateTime(2025, 3, 4), packingCenter, null, "  560123 ", null);

        // Parts are joined with "|": Lpn is written as 2, the date as yyyy-MM-dd, the Guid as 32
        // hex digits without dashes, each null as "∅", and the code with its surrounding spaces
        // trimmed.
        Assert.Equal("2|2025-03-04|0f68b113556649c7b92899ae4a5d5290|∅|560123|∅", key);
        // The hash has 32 characters, is the same on repeated calls, and changes when a single
        // character is appended to the key.
        Assert.Equal(32, SequenceCounterUtil.HashScopeKey(key).Length);
        Assert.Equal(SequenceCounterUtil.HashScopeKey(key), SequenceCounterUtil.HashScopeKey(key));
        Assert.NotEqual(SequenceCounterUtil.HashScopeKey(key), SequenceCounterUtil.HashScopeKey(key + "0"));
    }

    [Fact]
    public void RemoveChars_DropsOnlyTheGivenChars()
    {
        // Only the listed characters are removed; with none listed the input comes back unchanged.
        Assert.Equal("5601234", StringUtil.RemoveChars("56-012.34", '-', '.'));
        Assert.Equal("56-01", StringUtil.RemoveChars("56-01"));
    }

    [Fact]
    public void RemoveWhitespace_DropsWhitespaceAndTheExtraChars()
    {
        // Space, tab and newline are all dropped along with the extra '-', leaving "3PT1234".
        Assert.Equal("3PT1234", StringUtil.RemoveWhitespace(" 3 PT\t12-34\n", '-'));
    }

    [Theory]
    [InlineData(false, "L03225S")]
    [InlineData(true, "L03225T")]
    public void TradeLotCode_HoldsDayOfYearYearAndOriginLetter(bool isExternal, string expected)
    {
        // 1 February 2025 is day 32 of the year, so the code is "L", then "032", then "25" for the
        // year, then "S" when not external or "T" when external.
        Assert.Equal(expected, TradeLotUtil.GenerateTradeLotCode(new DateTime(2025, 2, 1), isExternal));
    }

    [Fact]
    public void Uuid5_IsNameBasedAndStable()
    {
        var id = Uuid5Util.Generate("L03225S");

        // Guid.Version reads the version field of the generated id, and 5 marks a name-based UUID;
        // the same name must give the same id and a different name a different one.
        Assert.Equal(5, id.Version);
        Assert.Equal(id, Uuid5Util.Generate("L03225S"));
        Assert.NotEqual(id, Uuid5Util.Generate("L03225T"));
    }
}
