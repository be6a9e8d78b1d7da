/*
 * Tests that call IApiHub end to end over JSON-RPC. Setup makes a supplier through the DbContext
 * and two products through the product service, in a scope of their own. It then opens a WebSocket
 * to the hub path on the in-memory test server and attaches a StreamJsonRpc proxy, so every call
 * and result crosses serialisation. xUnit builds a new instance for each test, so each test gets
 * its own supplier, products and connection. The tests look products up by supplier or packaging
 * GTIN, by filter, by update time and by page, checking ids, the child collections asked for, and
 * null for unknown keys.
 */
using System.Net.WebSockets;
using Microsoft.Extensions.DependencyInjection;
using QR.Hub;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.Interfaces;
using StreamJsonRpc;

namespace Backend.Tests;

/// <summary>A client of the started back end calls IApiHub over the WebSocket /hub, on two products the test made.</summary>
[Collection(AppCollection.Name)]
public class HubTests(AppFixture app) : IAsyncLifetime
{
    /// <summary>
    /// The Guid makes the code unique to this instance, so the paginated search on it sees only
    /// this test's two products.
    /// </summary>
    private readonly string _code = $"HUB-{Guid.NewGuid():N}";
    /// <summary>
    /// Taken before setup and one second earlier, so the products saved in InitializeAsync are
    /// later than it.
    /// </summary>
    private readonly DateTime _start = DateTime.UtcNow.AddSeconds(-1);
    private Guid _supplierId;
    private Product _first = null!, _second = null!;
    private WebSocket _socket = null!;
    private IApiHub _hub = null!;

    /// <summary>
    /// A random 13-digit number, from 10^12 up to but excluding 10^13. Collisions between calls are
    /// unlikely but not ruled out.
    /// </summary>
    public static string NewGtin() => Random.Shared.NextInt64(1_000_000_000_000, 10_000_000_000_000).ToString();

    public async Task InitializeAsync()
    {
        // The scope ends before the socket opens. The products keep the Ids assigned by AddAsync,
        // which the tests compare against.
        using (var scope = app.Services.CreateScope())
        {
            var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();
            var supplier = new Supplier { Id = Guid.NewGuid(), Code = _code, Name = "Fornecedor", IsActive = true };
            db.Suppliers.Add(supplier);
            await db.SaveChangesAsync();
            _supplierId = supplier.Id!.Value;

            var products = scope.ServiceProvider.GetRequiredService<IProductService>();
            // Only _first has a supplier link and only _second has a packaging (of 30), so each
            // Find test uses the product that has that child.
            _first = new Product { Code = $"{_code}-1", Name = "Ovos M", GTIN = NewGtin(), ProductSuppliers = [new() { SupplierId = _supplierId }] };
            _second = new Product { Code = $"{_code}-2", Name = "Ovos L", GTIN = NewGtin(), ProductPackagings = [new() { Name = "Caixa 30", GTIN = NewGtin(), Quantity = 30 }] };
            await products.AddAsync(_first);
            await products.AddAsync(_second);
        }

        // Connects to ApiHub.Path, resolved against the test server's base address.
        _socket = await app.Server.CreateWebSocketClient().ConnectAsync(new Uri(app.Server.BaseAddress, ApiHub.Path), CancellationToken.None);
        // The message handler comes from ApiHub, so the client frames messages the same way the
        // server does.
        _hub = JsonRpc.Attach<IApiHub>(ApiHub.CreateMessageHandler(_socket));
    }

    public Task DisposeAsync()
    {
        ((IDisposable)_hub).Dispose();
        _socket.Dispose();
        return Task.CompletedTask;
    }

    [Fact]
    public async Task FindBySupplierGTIN_GivesTheSuppliersProduct()
    {
        var product = await _hub.Product_FindBySupplierGTINAsync(_supplierId, _first.GTIN, [nameof(Product.ProductSuppliers)]);

        Assert.Equal(_first.Id, product?.Id);
        Assert.Equal(_supplierId, Assert.Single(product!.ProductSuppliers).SupplierId);
        // A real GTIN under an unknown supplier gives null.
        Assert.Null(await _hub.Product_FindBySupplierGTINAsync(Guid.NewGuid(), _first.GTIN));
    }

    [Fact]
    public async Task FindByPackagingGTIN_GivesThePackagingsProduct_AndNullForAnUnknownGTIN()
    {
        var packaging = _second.ProductPackagings[0];

        // The packagings loop back to their product: the graph crosses the wire all the same.
        var product = await _hub.Product_FindByPackagingGTINAsync(packaging.GTIN, [nameof(Product.ProductPackagings)]);

        Assert.Equal(_second.Id, product?.Id);
        Assert.Equal(packaging.Id, Assert.Single(product!.ProductPackagings).Id);
        Assert.Null(await _hub.Product_FindByPackagingGTINAsync(NewGtin()));
    }

    [Fact]
    public async Task GetAll_GivesTheProductsTheFilterKeeps()
    {
        // The third, random Guid matches nothing, so only the two products come back.
        var products = await _hub.Product_GetAllAsync(new ProductFilter { Ids = [_first.Id!.Value, _second.Id!.Value, Guid.NewGuid()] });

        Assert.Equal([_first.Code, _second.Code], products.Select(p => p.Code).Order());
    }

    [Fact]
    public async Task GetUpdatedSince_GivesTheProductsSavedSince()
    {
        var products = await _hub.Product_GetUpdatedSinceAsync(_start);

        Assert.Contains(products, p => p.Id == _first.Id);
        Assert.Contains(products, p => p.Id == _second.Id);
        // A time one minute ahead must leave out the products saved in setup.
        Assert.DoesNotContain(await _hub.Product_GetUpdatedSinceAsync(DateTime.UtcNow.AddMinutes(1)), p => p.Id == _first.Id);
    }

    [Fact]
    public async Task GetPaginated_GivesAPageOfTheSearch()
    {
        // With two matching products and one item per page, there are 2 pages and page 2 holds a
        // single item. That item is the second product in the service's order.
        var page = await _hub.Product_GetPaginatedAsync(2, 1, _code);

        Assert.Equal((2, 2, 2), (page.TotalItems, page.TotalPages, page.CurrentPage));
        Assert.Equal(_second.Id, Assert.Single(page.Items).Id);
    }
}
