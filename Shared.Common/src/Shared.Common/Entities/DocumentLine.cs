using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class DocumentLine : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Document? Document { get; set; }
    public int LineNumber { get; set; }
    public int SortOrder { get; set; }
    public DocumentLineType DocumentLineType { get; set; }
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public Guid? BOMId { get; set; }
    public ProductBOM? BOM { get; set; }
    public decimal Quantity { get; set; }
    public decimal OrderedQuantity { get; set; }
    public Guid? UOMId { get; set; }
    public UOM? UOM { get; set; }
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    public decimal UOMToMainFactor { get; set; }
    public long UOMToMainNumerator { get; set; }
    public long UOMToMainDenominator { get; set; }
    public Guid? OriginDocumentId { get; set; }
    public Guid? OriginDocumentLineId { get; set; }
    public List<DocumentLineAllocation> DocumentLineAllocations { get; set; } = [];
}
