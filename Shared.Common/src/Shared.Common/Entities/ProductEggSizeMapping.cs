/*
 * Links a product to an egg size, by id and by navigation.
 */
namespace Shared.Common.Entities;

public class ProductEggSizeMapping : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public Guid? EggSizeId { get; set; }
    public EggSize? EggSize { get; set; }
}
