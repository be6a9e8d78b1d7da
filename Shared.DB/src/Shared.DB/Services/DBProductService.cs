/*
 * Serves products: lookups by code, barcode, GTIN and supplier reference, filtered lists and
 * pages, first, last, next and previous product in a chosen order, and saves that carry the
 * product's child collections. AddAsync and UpdateAsync go through SaveWithChildrenAsync, so the
 * base save and its event run first and the children are then written with the product's id. All
 * of this happens inside one transaction unless one is already open. SaveManyAsync builds on those
 * overrides, and the HasStock filter asks the inventory service for current stock.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBProductService : DBBaseEntityService<Product>, IProductService
{
    /// <summary>
    /// Used only by the HasStock filter, to learn which products are in stock.
    /// </summary>
    private readonly IInventoryService _inventoryService;

    public DBProductService(
        AppDbContext dbContext,
        IRepository<Product> productRepository,
        IEntityEventStore entityEventStore,
        IInventoryService inventoryService
    ) : base(dbContext, productRepository, entityEventStore)
    {
        _inventoryService = inventoryService;
    }

    /// <summary>
    /// Here the reference is matched against the product's Code.
    /// </summary>
    public Task<Product?> FindByReferenceAsync(string reference, string[]? includes = null) =>
        _repository.FindByAsync(p => p.Code, reference, includes);

    public Task<Product?> FindByBarcodeAsync(string barcode, string[]? includes = null) =>
        _repository.FindByAsync(p => p.Barcode, barcode, includes);

    /// <summary>The product the supplier supplies under its own reference (the product's AltReference).</summary>
    public Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null) =>
        Query(includes).FirstOrDefaultAsync(p => p.AltReference == reference && p.ProductSuppliers.Any(s => s.SupplierId == supplierId && !s.IsDeleted));

    /// <summary>The product with that GTIN among those the supplier supplies.</summary>
    public Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null) =>
        Query(includes).FirstOrDefaultAsync(p => p.GTIN == gtin && p.ProductSuppliers.Any(s => s.SupplierId == supplierId && !s.IsDeleted));

    /// <summary>The product one of whose packagings has that GTIN.</summary>
    public Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null) =>
        Query(includes).FirstOrDefaultAsync(p => p.ProductPackagings.Any(pp => pp.GTIN == gtin && !pp.IsDeleted));

    /// <summary>
    /// FilterAsync is awaited before the list query runs, because the HasStock criterion first
    /// computes stock.
    /// </summary>
    public async Task<List<Product>> GetAllAsync(ProductFilter? filter = null, string[]? includes = null, bool includeDeleted = false) =>
        await (await FilterAsync(Query(includes, includeDeleted), filter)).ToListAsync();

    /// <summary>One page (from 1) of the products the filter keeps, oldest first; <paramref name="search"/> is looked for in their code, name, GTIN, barcode and alternative reference.</summary>
    public async Task<PaginatedResult<Product>> GetPaginatedAsync(int currentPage, int pageSize, string? search = null, ProductFilter? filter = null, string[]? includes = null)
    {
        // The search adds to the filter with AND, and a match in any one of the five columns keeps
        // the product.
        var query = await FilterAsync(Query(includes), filter);
        if (!string.IsNullOrWhiteSpace(search))
        {
            query = query.Where(p => p.Code.Contains(search) || p.Name.Contains(search) || p.GTIN.Contains(search)
                                     || p.Barcode.Contains(search) || p.AltReference.Contains(search));
        }

        return await PageAsync(query, currentPage, pageSize);
    }

    /// <summary>
    /// Order ends every ordering on Id and falls back to Code, so the first product is well defined
    /// even when keys tie.
    /// </summary>
    public async Task<Product?> GetFirstAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null) =>
        await Order(Query(includes), orderCriteria).FirstOrDefaultAsync();

    public async Task<Product?> GetLastAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null) =>
        await Order(Query(includes), orderCriteria).LastOrDefaultAsync();

    public Task<Product?> GetNextAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null) =>
        GetNeighbourAsync(currentId, 1, orderCriteria, includes);

    public Task<Product?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null) =>
        GetNeighbourAsync(currentId, -1, orderCriteria, includes);

    /// <summary>
    /// The base method is passed in so that the base save runs first. Passing this override instead
    /// would recurse into SaveWithChildrenAsync.
    /// </summary>
    public override Task<Guid> AddAsync(Product product) => SaveWithChildrenAsync(product, base.AddAsync);

    public override Task<Guid> UpdateAsync(Product product) => SaveWithChildrenAsync(product, base.UpdateAsync);

    /// <summary>Adds the products whose id is not in the table yet and updates the others, all or none.</summary>
    public async Task<SaveManyResult> SaveManyAsync(List<Product> products)
    {
        // Add or update is chosen by whether the id exists in the table, not by Id being null. A
        // product whose Id is set but not found is therefore added.
        var ids = products.Where(p => p.Id != null).Select(p => p.Id!.Value).ToList();
        var existingIds = await _dbContext.Products.Where(p => ids.Contains(p.Id!.Value)).Select(p => p.Id!.Value).ToListAsync();

        // Opens a transaction only when none is running, and the nested saves then see it and join
        // it. If any save throws, the transaction is disposed uncommitted and rolled back. When
        // the caller already owns a transaction, commit and rollback are left to the caller.
        await using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
        var result = new SaveManyResult([], []);
        foreach (var product in products)
        {
            if (product.Id is Guid id && existingIds.Contains(id))
            {
                result.UpdatedIds.Add(await UpdateAsync(product));
            }
            else
            {
                result.CreatedIds.Add(await AddAsync(product));
            }
        }
        if (transaction != null)
        {
            await transaction.CommitAsync();
        }
        return result;
    }

    private async Task<IQueryable<Product>> FilterAsync(IQueryable<Product> query, ProductFilter? filter)
    {
        // An empty list in Ids, ProductTypeIds or EggProductionSystemIds keeps no product, while
        // null skips that criterion.
        if (filter?.Ids is { } ids)
        {
            query = query.Where(p => ids.Contains(p.Id!.Value));
        }
        if (filter?.IsActive is bool isActive)
        {
            query = query.Where(p => p.IsActive == isActive);
        }
        if (filter?.ProductTypeIds is { } productTypeIds)
        {
            query = query.Where(p => productTypeIds.Contains(p.ProductTypeId!.Value));
        }
        if (filter?.EggProductionSystemIds is { } eggProductionSystemIds)
        {
            query = query.Where(p => eggProductionSystemIds.Contains(p.EggProductionSystemId!.Value));
        }
        if (filter?.EggDefectId is Guid eggDefectId)
        {
            query = query.Where(p => p.EggDefectId == eggDefectId);
        }
        if (filter?.HasStock is bool hasStock)
        {
            // Stock levels are computed for all products with a default inventory filter. A
            // product counts as stocked when any of its levels is above 0, and HasStock false
            // keeps every product not in that list.
            var stockedIds = (await _inventoryService.GetStockLevelsAsync(new InventoryFilter(), false, false))
                .Where(l => l.Quantity > 0).Select(l => l.Product.Id!.Value).Distinct().ToList();
            query = query.Where(p => stockedIds.Contains(p.Id!.Value) == hasStock);
        }
        return query;
    }

    /// <summary>By the criteria in their order, then by Id; by Code when none is given.</summary>
    private static IOrderedQueryable<Product> Order(IQueryable<Product> query, List<OrderCriterion<Product>>? orderCriteria)
    {
        IOrderedQueryable<Product>? ordered = null;
        foreach (var (keySelector, direction) in orderCriteria is { Count: > 0 } ? orderCriteria : [new(p => p.Code, SortDirection.Ascending)])
        {
            // The first criterion starts the ordering and each later one refines ties. Any
            // direction other than Descending sorts ascending.
            ordered = (ordered, direction) switch
            {
                (null, SortDirection.Descending) => query.OrderByDescending(keySelector),
                (null, _) => query.OrderBy(keySelector),
                (_, SortDirection.Descending) => ordered.ThenByDescending(keySelector),
                _ => ordered.ThenBy(keySelector)
            };
        }
        // Id as the last key makes the order total, which GetNeighbourAsync needs to find one
        // fixed position. ordered is set here, because the loop always runs at least once.
        return ordered!.ThenBy(p => p.Id);
    }

    /// <summary>The product <paramref name="step"/> places from the current one in that order; null past either end.</summary>
    private async Task<Product?> GetNeighbourAsync(Guid currentId, int step, List<OrderCriterion<Product>>? orderCriteria, string[]? includes)
    {
        // Neighbours are found in memory over the ordered ids of all undeleted products, and an
        // unknown or deleted currentId gives null. Example: with ids [A, B, C], B with step -1
        // gives A, and C with step 1 gives null.
        var ids = await Order(Query(), orderCriteria).Select(p => p.Id!.Value).ToListAsync();
        var index = ids.IndexOf(currentId);
        if (index < 0 || index + step < 0 || index + step >= ids.Count)
        {
            return null;
        }
        return await FindByIdAsync(ids[index + step], includes);
    }

    /// <summary>
    /// Saves the product, then the rows of its collections (packagings, suppliers, units, …) that it carries, each
    /// joined to the product: those without an id are added, the others updated. All or none.
    /// </summary>
    private async Task<Guid> SaveWithChildrenAsync(Product product, Func<Product, Task<Guid>> save)
    {
        // Collections are read from the change tracker before the save. Each gives its
        // navigation's first foreign-key property and the rows it currently holds, with a null
        // collection counting as empty.
        var collections = _dbContext.Entry(product).Collections
            .Select(c => (ForeignKey: ((INavigation)c.Metadata).ForeignKey.Properties[0].PropertyInfo!, Rows: ((IEnumerable<object>?)c.CurrentValue ?? []).Cast<BaseDbEntity>().ToList()))
            .ToList();

        // A transaction is opened only when none is running, so the product and its rows commit or
        // roll back together.
        await using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
        // The base save raises the product's created or updated event before the child rows are
        // written.
        var id = await save(product);
        await EntityWriter.SaveAsync(_dbContext, () =>
        {
            foreach (var (foreignKey, rows) in collections)
            {
                foreach (var row in rows)
                {
                    // Each row is pointed at this product through its foreign-key property,
                    // overwriting any value it carried.
                    foreignKey.SetValue(row, id);
                    // Rows without an Id are staged as new and the rest as updates. Only rows
                    // still in the collections are touched.
                    EntityWriter.Stage(_dbContext, row, isNew: row.Id == null);
                }
            }
        });
        if (transaction != null)
        {
            await transaction.CommitAsync();
        }
        return id;
    }
}
