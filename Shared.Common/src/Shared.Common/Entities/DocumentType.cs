using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class DocumentType : BaseDbEntity
{
    /// <summary>
    /// Fixed ids for particular document types, so code can test a row's Id against them instead of
    /// its Code. A stored row only matches if it carries exactly this Guid.
    /// </summary>
    public static readonly Guid ASId = new("494c21e5-a289-430d-9c6b-cc152906fe3d");
    public static readonly Guid DFId = new("e2317d70-68fd-4f8c-99bc-98e16a0fbb7c");
    public static readonly Guid ECId = new("a1bfca22-4622-489a-8cd7-af398c983009");
    public static readonly Guid EXId = new("5b6c87dd-55c7-49f3-a0ce-b2131d09a190");
    public static readonly Guid GRId = new("36ee2dce-beb4-434a-89d7-921cadf8aed2");
    public static readonly Guid GTId = new("9a8d35a9-db03-4725-9e34-f01ff85d696d");
    public static readonly Guid LPId = new("add1af03-7a38-44dd-834f-29b1104c6f14");
    public static readonly Guid MSId = new("6d064491-dd82-4862-9c67-f84323ae71ee");
    public static readonly Guid OPId = new("e5a5d53f-970e-409c-acfc-e72876b2bf35");
    public static readonly Guid RFId = new("4764d6a9-0999-444c-848a-c75010728f35");
    public static readonly Guid RMId = new("705915e7-5ee3-485d-9efb-f2856df97ce8");
    public static readonly Guid SIId = new("fde930e4-bcf3-4fc7-a366-103db4b4b355");

    /// <summary>
    /// Code and Description start empty, never null, so a new instance can be compared or shown
    /// without null checks.
    /// </summary>
    public string Code { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public OperationTypeCode OperationTypeCode { get; set; }
    public bool AffectsStock { get; set; }
    public bool UsesInTransitLocation { get; set; }
    public bool IsActive { get; set; }
    public bool IsAvailableInFixedTerminal { get; set; }
    public bool IsAvailableInMobileTerminal { get; set; }
}
