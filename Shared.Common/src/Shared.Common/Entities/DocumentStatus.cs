namespace Shared.Common.Entities;

public class DocumentStatus : BaseDbEntity
{
    public static readonly Guid CanceledId = new("204b39c0-d4e9-408e-8916-c2c9dda6bfdb");
    public static readonly Guid ClosedId = new("d5cf27ef-9339-4f3b-8bc1-785387eb9cf1");
    public static readonly Guid ConfirmedId = new("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24");
    public static readonly Guid DraftId = new("3cad2403-9081-4e21-a4b5-85430a8485c4");
    public static readonly Guid FinishedId = new("5a9cd950-6cf4-472b-910a-8bca6b7972bc");
    public static readonly Guid InProgressId = new("479c4560-9487-4c6c-9ed2-ccd2d29018dc");
    public static readonly Guid InTransitId = new("a4b42384-ff73-455e-a5c2-0f8fb500ed61");
    public static readonly Guid OpenId = new("bf08c94d-9094-4bb9-b38d-33df3f391ea2");
    public static readonly Guid QualityControlId = new("df32f3cb-add2-43f0-9196-f2e8e098721d");
    public static readonly Guid ReadyId = new("b159e50f-7af2-4e91-8b04-9e84dc988227");

    public string Code { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
}
