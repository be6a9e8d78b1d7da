/*
 * Shape shared by allocation entities: a quantity of a product, with optional packaging, lot and
 * output lot, tied to a document with origin and destination locations and handling units. Each ID
 * has a matching navigation property except UOMId and the two handling unit IDs.
 */
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface IAllocationEntity
{
    Guid? DocumentId { get; set; }
    Document Document { get; set; }

    Guid? ProductId { get; set; }
    Product Product { get; set; }

    Guid? ProductPackagingId { get; set; }
    ProductPackaging? ProductPackaging { get; set; }

    decimal Quantity { get; set; }
    Guid? UOMId { get; set; }

    Guid? OriginLocationId { get; set; }
    Location? OriginLocation { get; set; }

    Guid? DestinationLocationId { get; set; }
    Location? DestinationLocation { get; set; }

    Guid? LotId { get; set; }
    Lot? Lot { get; set; }
    Guid? OriginHandlingUnitId { get; set; }
    Guid? DestinationHandlingUnitId { get; set; }
    Guid? OutputLotId { get; set; }
    Lot? OutputLot { get; set; }
}
