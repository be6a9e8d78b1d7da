using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// Finds a product by its Global Trade Item Number (GTIN) and supplier ID.
    /// </summary>
    /// <param name="supplierId">The ID of the supplier the product belongs to</param>
    /// <param name="gtin">The GTIN of the product to find</param>
    /// <param name="includes">Optional list of related entities to include in the response</param>
    Task<Product?> Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = default);

    /// <summary>
    /// Finds a product by its Global Trade Item Number (GTIN).
    /// </summary>
    /// <param name="gtin">The GTIN of the product to find</param>
    /// <param name="includes">Optional list of related entities to include in the response</param>
    Task<Product?> Product_FindByPackagingGTINAsync(string gtin, string[]? includes = default);

    /// <summary>
    /// Retrieves a list of all products based on the provided filter criteria.
    /// </summary>
    /// <param name="filter">Optional filter criteria to narrow down the search results</param>
    /// <param name="includes">Optional list of related entities to include in the response</param>
    /// <param name="includeDeleted">When true, includes deleted products in the results</param>
    Task<List<Product>> Product_GetAllAsync(ProductFilter? filter = default, string[]? includes = default, bool includeDeleted = false);

    /// <summary>
    /// Retrieves products that have been updated since the specified date and time.
    /// </summary>
    /// <param name="dateTime">The date and time to filter products by</param>
    /// <param name="includes">Optional list of related entities to include in the response</param>
    /// <param name="includeDeleted">When true, includes deleted products in the results</param>
    Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = default, bool includeDeleted = false);

    /// <summary>
    /// Gets a paginated list of products based on the provided filter and includes.
    /// </summary>
    /// <param name="page">The page number to retrieve</param>
    /// <param name="pageSize">The number of items per page</param>
    /// <param name="searchTerm">The search value to filter products by</param>
    /// <param name="filter">The filter criteria for products</param>
    /// <param name="includes">Optional list of related entities to include in the response</param>
    Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int page, int pageSize, string? searchTerm = null, ProductFilter? filter = null, string[]? includes = null);
}
