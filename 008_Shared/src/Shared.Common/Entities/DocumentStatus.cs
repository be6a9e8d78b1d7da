namespace Shared.Common.Entities;

public class DocumentStatus : BaseDbEntity
{
    public static readonly Guid CanceledId = new("7254aeff-0482-4f0f-8bc7-c08c830a3f83");
    public static readonly Guid ClosedId = new("41ab32e4-24f0-4d4d-b69e-ba4a27605f4c");
    public static readonly Guid ConfirmedId = new("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24");
    public static readonly Guid DraftId = new("3039e47a-0420-4ead-ad4a-3686717f8ca8");
    public static readonly Guid FinishedId = new("c5d4ec06-3e1c-4e15-babc-72b9937378fd");
    public static readonly Guid InProgressId = new("479c4560-9487-4c6c-9ed2-ccd2d29018dc");
    public static readonly Guid InTransitId = new("228aa555-add6-4b74-bee7-7c0de3e84836");
    public static readonly Guid OpenId = new("90b9dfb9-f58a-46f3-a89f-84dd2dc55c6b");
    public static readonly Guid QualityControlId = new("02a8ec97-e311-4825-bbd9-e5562bf19841");
    public static readonly Guid ReadyId = new("27e2c18f-0fac-4384-bf74-94cef6303624");

    public string Code { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
}
