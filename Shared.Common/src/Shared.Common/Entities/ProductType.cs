/*
 * A product type with code, name and lot type, plus constants for the raw egg type code and the
 * fixed ids of the raw egg and graded egg types.
 */
namespace Shared.Common.Entities;

public class ProductType : BaseDbEntity
{
    public const string RawEgg = "rawegg";
    public static readonly Guid RawEggId = new("0180263b-94ca-44c7-85f1-af1890782e62");
    public static readonly Guid GradedEggId = new("2e18a284-7d78-412f-b5a1-35433b4101a3");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public Guid? LotTypeId { get; set; }
    public LotType? LotType { get; set; }
}
