/*
 * Exercises IProductService as the started program registers it, against the fixture's shared
 * database. The tests cover lookups by code, barcode and supplier reference, ProductFilter
 * criteria with paging and soft delete, and the HasStock filter. They also cover navigation to the
 * first, last, next and previous product under order criteria, and SaveManyAsync's split into
 * created and updated products along with its all-or-nothing failure. Each test instance holds one
 * scope, disposed in Dispose, and starts every product code with its own unique prefix. Searching
 * by that prefix keeps other tests' products out of the counts.
 */
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Interfaces;

namespace Backend.Tests;

/// <summary>The rules of IProductService, through the service the start registers, on products the tests make.</summary>
[Collection(AppCollection.Name)]
public class DbProductServiceTests(AppFixture app) : IDisposable
{
    /// <summary>
    /// These are fixed egg production system ids: the filter asks for Solo, and one product is
    /// moved to Biologico to fall outside it.
    /// </summary>
    private static readonly Guid Solo = new("0b895690-9c81-48ea-a8c0-8209c86b3baa");
    private static readonly Guid Biologico = new("22d00a39-55a7-40c9-9b3d-725ee3cc0e26");

    private readonly IServiceScope _scope = app.Services.CreateScope();
    private readonly string _code = $"PRD-{Guid.NewGuid():N}";
    /// <summary>
    /// The service is resolved from the test's one scope, so it shares that scope with the
    /// AppDbContext taken in the supplier test.
    /// </summary>
    private IProductService Products => _scope.ServiceProvider.GetRequiredService<IProductService>();

    public void Dispose() => _scope.Dispose();

    /// <summary>
    /// Fills the fields the tests need, including a fresh GTIN, lets set adjust the product, then
    /// adds it; callers read the Id back from the same instance.
    /// </summary>
    private async Task<Product> AddAsync(string suffix, Action<Product>? set = null)
    {
        var product = new Product { Code = $"{_code}-{suffix}", Name = _code, GTIN = HubTests.NewGtin() };
        set?.Invoke(product);
        await Products.AddAsync(product);
        return product;
    }

    [Fact]
    public async Task Finders_FindTheProductByReferenceBarcodeAndSupplierReference()
    {
        var db = _scope.ServiceProvider.GetRequiredService<AppDbContext>();
        var supplier = new Supplier { Id = Guid.NewGuid(), Code = _code, Name = "Fornecedor" };
        db.Suppliers.Add(supplier);
        await db.SaveChangesAsync();
        // The lookup by supplier reference uses the supplier's id with AltReference, and a random
        // supplier id must find nothing.
        var product = await AddAsync("1", p =>
        {
            p.Barcode = HubTests.NewGtin();
            p.AltReference = $"REF-{_code}";
            p.ProductSuppliers = [new() { SupplierId = supplier.Id }];
        });

        Assert.Equal(product.Id, (await Products.FindByReferenceAsync(product.Code))?.Id);
        Assert.Equal(product.Id, (await Products.FindByBarcodeAsync(product.Barcode))?.Id);
        Assert.Equal(product.Id, (await Products.FindBySupplierReferenceAsync(supplier.Id!.Value, product.AltReference))?.Id);
        Assert.Null(await Products.FindBySupplierReferenceAsync(Guid.NewGuid(), product.AltReference));
    }

    [Fact]
    public async Task Filters_KeepWhatEachCriterionAsks_PagesCount_AndDeletedOnlyWhenAsked()
    {
        // This profile matches every criterion of the filter below, and each other product breaks
        // exactly one of them, so only match passes the full filter.
        void RawEgg(Product p)
        {
            p.ProductTypeId = ProductType.RawEggId;
            p.EggProductionSystemId = Solo;
            p.EggDefectId = EggDefect.DirtyId;
        }
        var match = await AddAsync("match", RawEgg);
        var inactive = await AddAsync("inactive", p => { RawEgg(p); p.IsActive = false; });
        var otherSystem = await AddAsync("system", p => { RawEgg(p); p.EggProductionSystemId = Biologico; });
        var otherDefect = await AddAsync("defect", p => { RawEgg(p); p.EggDefectId = EggDefect.CrackedId; });
        var otherType = await AddAsync("type", p => { RawEgg(p); p.ProductTypeId = ProductType.GradedEggId; });
        List<Guid> ids = [match.Id!.Value, inactive.Id!.Value, otherSystem.Id!.Value, otherDefect.Id!.Value, otherType.Id!.Value];

        // What FindRawEggProductWithDefectAsync asks for.
        var filter = new ProductFilter { Ids = ids, IsActive = true, EggProductionSystemIds = [Solo], EggDefectId = EggDefect.DirtyId, ProductTypeIds = [ProductType.RawEggId] };
        Assert.Equal([match.Id], (await Products.GetAllAsync(filter)).Select(p => p.Id));
        filter.IsActive = null;
        // Without IsActive, the inactive product passes too. The results are put in the order of
        // ids because the query's own order is not asserted.
        Assert.Equal([match.Id, inactive.Id], (await Products.GetAllAsync(filter)).Select(p => p.Id).OrderBy(id => ids.IndexOf(id!.Value)));

        // Four of this test's products are active. At 3 per page they make 2 pages (3 + 1), and
        // the one item on page 2 is otherType.
        var page = await Products.GetPaginatedAsync(2, 3, _code, new ProductFilter { IsActive = true });
        Assert.Equal((4, 2), (page.TotalItems, page.TotalPages));
        Assert.Equal(otherType.Id, Assert.Single(page.Items).Id);

        Assert.True(await Products.DeleteAsync(match));
        // After the delete, match is hidden by default but still read with includeDeleted, so
        // deleting keeps the row.
        Assert.Equal(4, (await Products.GetAllAsync(new ProductFilter { Ids = ids })).Count);
        Assert.Equal(5, (await Products.GetAllAsync(new ProductFilter { Ids = ids }, includeDeleted: true)).Count);
    }

    [Fact]
    public async Task Paging_ServesMinusOneAsTheLastPage_AndAPagePastTheEndAsTheLast()
    {
        var products = new List<Product>();
        foreach (var suffix in new[] { "1", "2", "3", "4" })
        {
            products.Add(await AddAsync(suffix));
        }

        // Four products at 3 per page make 2 pages. Page -1 is served as page 2, and so is page 3,
        // which is past the end. Each time the fourth product is the only item.
        var last = await Products.GetPaginatedAsync(-1, 3, _code, null);
        Assert.Equal((2, 2), (last.CurrentPage, last.TotalPages));
        Assert.Equal(products[3].Id, Assert.Single(last.Items).Id);

        var past = await Products.GetPaginatedAsync(3, 3, _code, null);
        Assert.Equal(2, past.CurrentPage);
        Assert.Equal(products[3].Id, Assert.Single(past.Items).Id);
    }

    [Fact]
    public async Task HasStock_KeepsTheProductsWithStockOrThoseWithout()
    {
        // A finished SI document puts 3 units of stocked (factor 1/1) into a new warehouse, while
        // empty never gets any. HasStock true therefore keeps only stocked, and false keeps only
        // empty.
        var stocked = await AddAsync("stocked");
        var empty = await AddAsync("empty");
        var warehouse = await _scope.ServiceProvider.GetRequiredService<IRepository<Location>>()
            .AddAsync(new Location { Code = _code, Name = "Armazém", TypeId = LocationType.WarehouseId });
        var line = new DocumentLine { LineNumber = 1, ProductId = stocked.Id, Quantity = 3 };
        line.DocumentLineAllocations.Add(new() { ProductId = stocked.Id, Quantity = 3, UOMToMainNumerator = 1, UOMToMainDenominator = 1, DestinationLocationId = warehouse.Id });
        await _scope.ServiceProvider.GetRequiredService<IDocumentService>().SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.SIId, DocumentStatusId = DocumentStatus.FinishedId, Date = DateTime.Now, DocumentLines = [line]
        });
        List<Guid> ids = [stocked.Id!.Value, empty.Id!.Value];

        Assert.Equal([stocked.Id], (await Products.GetAllAsync(new ProductFilter { Ids = ids, HasStock = true })).Select(p => p.Id));
        Assert.Equal([empty.Id], (await Products.GetAllAsync(new ProductFilter { Ids = ids, HasStock = false })).Select(p => p.Id));
    }

    [Fact]
    public async Task Navigation_FollowsTheOrderCriteria()
    {
        // "~" sorts after every letter and digit: these codes are the last ones.
        var first = await AddAsync("1", p => p.Code = $"~{p.Code}");
        var second = await AddAsync("2", p => p.Code = $"~{p.Code}");
        var third = await AddAsync("3", p => p.Code = $"~{p.Code}");
        List<OrderCriterion<Product>> byCode = [new(p => p.Code, SortDirection.Ascending)];
        // All three products share the name, so this order ranks them by code descending (third,
        // second, first), and the product after third is second.
        List<OrderCriterion<Product>> byNameThenCodeDescending = [new(p => p.Name, SortDirection.Ascending), new(p => p.Code, SortDirection.Descending)];

        // By ascending code, third is last, and it is first by descending code. Nothing follows
        // third, since the "~" codes come last.
        Assert.Equal(third.Id, (await Products.GetLastAsync(byCode))?.Id);
        Assert.Equal(third.Id, (await Products.GetFirstAsync([new(p => p.Code, SortDirection.Descending)]))?.Id);
        Assert.Equal(second.Id, (await Products.GetNextAsync(first.Id!.Value, byCode))?.Id);
        Assert.Equal(first.Id, (await Products.GetPreviousAsync(second.Id!.Value, byCode))?.Id);
        Assert.Null(await Products.GetNextAsync(third.Id!.Value, byCode));
        Assert.Equal(second.Id, (await Products.GetNextAsync(third.Id!.Value, byNameThenCodeDescending))?.Id);
    }

    [Fact]
    public async Task SaveMany_AddsTheNewOnesUpdatesTheOthersWithTheirPackagings()
    {
        // existing is saved with one packaging, then renamed and given a second packaging in
        // memory only, so SaveManyAsync must update both the product and its packagings.
        var existing = await AddAsync("existing", p => p.ProductPackagings = [new() { Name = "Caixa 6", GTIN = HubTests.NewGtin(), Quantity = 6 }]);
        existing.Name = "Renomeado";
        var newPackaging = new ProductPackaging { Name = "Caixa 12", GTIN = HubTests.NewGtin(), Quantity = 12 };
        existing.ProductPackagings.Add(newPackaging);
        var withoutId = new Product { Code = $"{_code}-new", Name = _code };
        // withId carries an Id that no row has. Like withoutId it must be reported as created, so
        // creation follows the database rather than a null Id. CreatedIds keep the input order.
        var withId = new Product { Id = Guid.NewGuid(), Code = $"{_code}-imported", Name = _code };

        var result = await Products.SaveManyAsync([existing, withoutId, withId]);

        Assert.Equal([withoutId.Id!.Value, withId.Id!.Value], result.CreatedIds);
        Assert.Equal([existing.Id!.Value], result.UpdatedIds);
        // The product is found through the new packaging's GTIN with its packagings loaded. The
        // new name and two packagings show that both changes were saved.
        var saved = await Products.FindByPackagingGTINAsync(newPackaging.GTIN, [nameof(Product.ProductPackagings)]);
        Assert.Equal(("Renomeado", 2), (saved?.Name, saved?.ProductPackagings.Count));
        Assert.NotNull(await Products.FindByIdAsync(withId.Id!.Value));
    }

    [Fact]
    public async Task SaveMany_SavesNoneWhenOneFails()
    {
        var id = Guid.NewGuid();
        var first = new Product { Code = $"{_code}-a", Name = _code };

        // The last two products share one Id, so the batch cannot be saved whole; the exception
        // type is not pinned.
        await Assert.ThrowsAnyAsync<Exception>(() => Products.SaveManyAsync([first, new Product { Id = id, Code = $"{_code}-b" }, new Product { Id = id, Code = $"{_code}-c" }]));

        // first is listed before the failing products in the same call, yet it must not exist
        // afterwards: nothing of the batch is kept.
        Assert.Null(await Products.FindByReferenceAsync(first.Code));
    }
}
