/*
 * Wraps one document line allocation with a link to its parent line model; setting Quantity writes
 * through to the entity and raises a change notice, and Lot exposes the entity's lot.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class DocumentLineAllocationModel(DocumentLineAllocation documentLineAllocation, DocumentLineModel documentLine)
    : BaseEntityModel<DocumentLineAllocation>(documentLineAllocation)
{
    public DocumentLineModel DocumentLine { get; } = documentLine;

    public decimal Quantity
    {
        get => _entity.Quantity;
        // Leaves the parent untouched; call DocumentLine.RecalculateQuantity to refresh the line's
        // total.
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    public Lot Lot => _entity.Lot;
}
