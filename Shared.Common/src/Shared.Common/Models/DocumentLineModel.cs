using System.Collections.ObjectModel;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

/// <summary>A unit a document line can be written in, with how many base units one of it holds.</summary>
public sealed record UomOption(UOM Uom, decimal ToBaseFactor);

public class DocumentLineModel : BaseEntityModel<DocumentLine>
{
    public ObservableCollection<DocumentLineAllocationModel> DocumentLineAllocations { get; } = [];

    public DocumentLineModel(DocumentLine documentLine) : base(documentLine)
    {
        SyncCollection(documentLine.DocumentLineAllocations, DocumentLineAllocations, e => new DocumentLineAllocationModel(e, this));
    }

    public DocumentLineType DocumentLineType => _entity.DocumentLineType;
    /// <summary>
    /// Falls back to the loaded product's Id when the foreign key is not set.
    /// </summary>
    public Guid? ProductId => _entity.ProductId ?? _entity.Product?.Id;

    /// <summary>The product's own unit and its other units.</summary>
    public List<UomOption> UomOptions
    {
        get
        {
            var product = _entity.Product;
            if (product?.UOM is null)
                return [];
            // The product's own unit comes first with factor 1; the other units skip it so it
            // appears once, and entries without a unit are dropped.
            return [new UomOption(product.UOM, 1m), ..product.ProductUoms
                .Where(u => u.UOM != null && u.UOM.Id != product.UOM.Id)
                .Select(u => new UomOption(u.UOM!, u.ToBaseFactor))];
        }
    }

    private UomOption? _selectedUomOption;
    public UomOption? SelectedUomOption
    {
        get => _selectedUomOption;
        set
        {
            SetProperty(ref _selectedUomOption, value);
            // The entity's unit and id are set even when SetProperty reports no change; null
            // clears both.
            _entity.UOM = value?.Uom;
            _entity.UOMId = value?.Uom.Id;
            RecalculateQuantity();
        }
    }

    /// <summary>The line's quantity is the sum of its allocations.</summary>
    public void RecalculateQuantity()
    {
        // No allocations gives 0; e.g. allocations of 2.5 and 3 give 5.5.
        _entity.Quantity = DocumentLineAllocations.Sum(a => a.Quantity);
        // Raised by hand because the entity field is written directly.
        OnPropertyChanged(nameof(DocumentLine.Quantity));
    }
}
