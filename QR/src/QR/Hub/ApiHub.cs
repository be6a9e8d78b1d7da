using System.Net.WebSockets;
using System.Text.Json.Serialization;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;
using StreamJsonRpc;

namespace QR.Hub;

/// <summary>
/// The back end's remote API: serves <see cref="IApiHub"/> with JSON-RPC on the WebSocket endpoint <see cref="Path"/>.
/// Each call runs in a scope of its own, on the services the start registers.
/// </summary>
public class ApiHub(IServiceScopeFactory scopeFactory) : IApiHub
{
    /// <summary>
    /// Program maps this path to ServeAsync.
    /// </summary>
    public const string Path = "/hub";

    /// <summary>
    /// JSON-RPC messages as JSON text over the WebSocket (System.Text.Json), for the server and its clients alike.
    /// The entity graphs EF returns loop (Product ↔ ProductPackaging): a reference back to an object being written is written as null.
    /// </summary>
    public static IJsonRpcMessageHandler CreateMessageHandler(WebSocket webSocket)
    {
        var formatter = new SystemTextJsonFormatter();
        formatter.JsonSerializerOptions.ReferenceHandler = ReferenceHandler.IgnoreCycles;
        return new WebSocketMessageHandler(webSocket, formatter);
    }

    /// <summary>Accepts a client's WebSocket and answers its calls until it closes.</summary>
    public static async Task ServeAsync(HttpContext context)
    {
        // A plain HTTP request to the hub path gets 400 and no RPC session.
        if (!context.WebSockets.IsWebSocketRequest)
        {
            context.Response.StatusCode = StatusCodes.Status400BadRequest;
            return;
        }

        // The using declarations dispose the JsonRpc before the WebSocket, once Completion ends.
        using var webSocket = await context.WebSockets.AcceptWebSocketAsync();
        using var rpc = new JsonRpc(CreateMessageHandler(webSocket));
        // Each connection gets its own ApiHub. It only keeps the root scope factory, so no service
        // outlives a single call.
        rpc.AddLocalRpcTarget<IApiHub>(new ApiHub(context.RequestServices.GetRequiredService<IServiceScopeFactory>()), null);
        // StreamJsonRpc refuses targets added after listening starts, so the target is registered
        // first.
        rpc.StartListening();
        // Completion ends when the client closes or the connection fails; until then the request
        // stays open.
        await rpc.Completion;
    }

    /// <summary>
    /// One scope per call: the IProductService and whatever it resolves are disposed as soon as the
    /// awaited call returns.
    /// </summary>
    private async Task<T> WithProductServiceAsync<T>(Func<IProductService, Task<T>> call)
    {
        await using var scope = scopeFactory.CreateAsyncScope();
        return await call(scope.ServiceProvider.GetRequiredService<IProductService>());
    }

    public Task<Product?> Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = default) =>
        WithProductServiceAsync(products => products.FindBySupplierGTINAsync(supplierId, gtin, includes));

    public Task<Product?> Product_FindByPackagingGTINAsync(string gtin, string[]? includes = default) =>
        WithProductServiceAsync(products => products.FindByPackagingGTINAsync(gtin, includes));

    public Task<List<Product>> Product_GetAllAsync(ProductFilter? filter = default, string[]? includes = default, bool includeDeleted = false) =>
        WithProductServiceAsync(products => products.GetAllAsync(filter, includes, includeDeleted));

    public Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = default, bool includeDeleted = false) =>
        WithProductServiceAsync(products => products.GetUpdatedSinceAsync(dateTime, includes, includeDeleted));

    public Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int page, int pageSize, string? searchTerm = null, ProductFilter? filter = null, string[]? includes = null) =>
        WithProductServiceAsync(products => products.GetPaginatedAsync(page, pageSize, searchTerm, filter, includes));
}
