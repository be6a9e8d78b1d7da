using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>A product as the product picker lists it, with its stock and what open orders ask of it (in its unit).</summary>
public class ProductModel(Product product) : BaseEntityModel<Product>(product)
{
    public string Code => _entity.Code;
    public string Name => _entity.Name;
    public List<ProductUom> ProductUoms => _entity.ProductUoms;
    /// <summary>
    /// Not read from the entity. Whoever builds the model sets these, and they stay 0 until then.
    /// </summary>
    public decimal CurrentStock { get; set; }
    public decimal OutstandingOrders { get; set; }
}
