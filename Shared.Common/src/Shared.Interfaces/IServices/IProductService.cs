using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

/// <summary>
/// Lookup, paging, record navigation and saving of products; the two raw-egg helpers at the end are
/// default members built on GetAllAsync, so every implementation shares them and callers reach them
/// only through this interface type.
/// </summary>
public interface IProductService
{
    /// <summary>
    /// Busca um produto pelo Id.
    /// </summary>
    /// <param name="id">Id da classe ao qual o produto pertence.</param>
    /// <param name="includes">Membros que devem ser carregados juntos com a entidade (para membros que sejam coleções, exemplo: Products).</param>
    /// <returns>Instância de produto caso exista, null caso contrário.</returns>
    Task<Product?> FindByIdAsync(Guid id, string[]? includes = null);

    /// <summary>
    /// Obtém todos os produtos.
    /// </summary>
    /// <param name="dateTime">Data e hora para usar como ponto de partida da consulta. Apenas produtos atualizados a partir destes pontos serão retornados.</param>
    /// <param name="includes">Membros que devem ser carregados juntos com a entidade (para membros que sejam coleções).</param>
    /// <param name="includeDeleted">Se true, inclui itens que foram excluídos (Exclusão lógica/SoftDelete).</param>
    /// <returns>Lista de produtos atualizados desde a data e hora fornecida.</returns>
    Task<List<Product>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// Busca um produto pela referência (código interno da empresa).
    /// </summary>
    /// <param name="reference">Referência do Produto.</param>
    /// <param name="includes">Membros que devem ser carregados juntos com a entidade (para membros que sejam coleções).</param>
    /// <returns></returns>
    Task<Product?> FindByReferenceAsync(string reference, string[]? includes = null);

    /// <summary>
    /// Busca um produto pelo código de barras.
    /// </summary>
    /// <param name="barcode">Código de barras do Produto.</param>
    /// <param name="includes">Membros que devem ser carregados juntos com a entidade (para membros que sejam coleções).</param>
    /// <returns></returns>
    Task<Product?> FindByBarcodeAsync(string barcode, string[]? includes = null);

    /// <summary>
    /// Busca um produto pela referência do fornecedor.
    /// </summary>
    /// <param name="supplierId">Id do fornecedor.</param>
    /// <param name="reference">Referência do Produto.</param>
    /// <param name="includes">Membros que devem ser carregados juntos com a entidade (para membros que sejam coleções).</param>
    /// <returns>Instância de produto caso exista, null caso contrário.</returns>
    Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null);
    /// <summary>
    /// Looks up a product by a GTIN scoped to the given supplier; the result may be null.
    /// </summary>
    Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null);
    /// <summary>
    /// Takes no supplier, so the GTIN is looked up on packagings alone; the result may be null.
    /// </summary>
    Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null);

    /// <summary>
    /// Obtém todos os produtos cadastrados.
    /// </summary>
    /// <param name="filter">Filtro a ser aplicado na busca.</param>
    /// <param name="includes">Membros que devem ser carregados juntos com a entidade (para membros que sejam coleções).</param>
    /// <param name="includeDeleted">Se true, inclui itens que foram excluídos (Exclusão lógica/SoftDelete).</param>
    /// <returns>Lista de produtos.</returns>
    Task<List<Product>> GetAllAsync(ProductFilter? filter = null, string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// Busca produtos paginados, com ou sem filtragem das entidades a serem retornadas.
    /// </summary>
    /// <param name="currentPage"></param>
    /// <param name="pageSize"></param>
    /// <param name="search">Texto a ser buscado em todos as propriedades "string" da entidade.</param>
    /// <param name="filter">Filtro customizado para buscar propriedades específicas da entidade.</param>
    /// <param name="includes">Membros que devem ser carregados juntos com a entidade (para membros que sejam coleções).</param>
    /// <returns></returns>
    Task<PaginatedResult<Product>> GetPaginatedAsync(int currentPage, int pageSize, string? search = null, ProductFilter? filter = null, string[]? includes = null);

    /// <summary>
    /// Busca o primeiro registro da entidade, com os critérios de ordenação definidos, caso fornecidos.
    /// Pode ser usado para navegação entre registros em uma aplicação, combinado ou não com outras váriaveis de busca.
    /// </summary>
    /// <param name="orderCriteria">Lista de critérios de ordenação.</param>
    /// <param name="includes">Membros que devem ser carregados juntos com a entidade (para membros que sejam coleções).</param>
    /// <returns></returns>
    Task<Product?> GetFirstAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);

    /// <summary>
    /// Busca o último registro da entidade, com os critérios de ordenação definidos, caso fornecidos.
    /// Pode ser usado para navegação entre registros em uma aplicação, combinado ou não com outras váriaveis de busca.
    /// </summary>
    /// <param name="orderCriteria">Lista de critérios de ordenação.</param>
    /// <param name="includes">Membros que devem ser carregados juntos com a entidade (para membros que sejam coleções).</param>
    /// <returns></returns>
    Task<Product?> GetLastAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);

    /// <summary>
    /// Busca o próximo registro da entidade, com os critérios de ordenação informados, a partir de um registro de referência (by Id), caso existam.
    /// Pode ser usado para navegação entre registros em uma aplicação, combinado ou não com outras váriaveis de busca.
    /// Caso o registro informado seja o último, dependendo do contexto, pode ser retornado sempre o primeiro registro, ao invés de null.
    /// </summary>
    /// <param name="currentId">Id do registro de referência.</param>
    /// <param name="orderCriteria">Lista de critérios de ordenação.</param>
    /// <param name="includes">Membros que devem ser carregados juntos com a entidade (para membros que sejam coleções).</param>
    /// <returns></returns>
    Task<Product?> GetNextAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);
    
    /// <summary>
    /// Busca o registro anterior da entidade, com os critérios de ordenação informados, a partir de um registro de referência (by Id), caso existam.
    /// Pode ser usado para navegação entre registros em uma aplicação, combinado ou não com outras váriaveis de busca.
    /// Caso o registro informado seja o primeiro, dependendo do contexto, pode ser retornado sempre o último registro, ao invés de null.
    /// </summary>
    /// <param name="currentId">Id do registro de referência.</param>
    /// <param name="orderCriteria">Lista de critérios de ordenação.</param>
    /// <param name="includes">Membros que devem ser carregados juntos com a entidade (para membros que sejam coleções).</param>
    /// <returns></returns>
    Task<Product?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);
    
    /// <summary>
    /// Adiciona um novo produto.
    /// </summary>
    /// <param name="product"></param>
    /// <returns>Id do produto adicionado.</returns>
    Task<Guid> AddAsync(Product product);

    /// <summary>
    /// Altera um produto.
    /// </summary>
    /// <param name="product"></param>
    /// <returns>Id do produto alterado.</returns>
    Task<Guid> UpdateAsync(Product product);

    /// <summary>
    /// Salva um produto. Caso o Id seja vazio, realiza um <code>AddAsync</code>, caso contrário com Id preenchido, realiza <code>UpdateAsync</code>.
    /// </summary>
    /// <param name="product"></param>
    /// <returns>Id do produto adicionado/alterado.</returns>
    Task<Guid> SaveAsync(Product product);

    /// <summary>
    /// Adiciona/Altera um lote de produtos.
    /// </summary>
    /// <param name="product"></param>
    /// <returns></returns>
    Task<SaveManyResult> SaveManyAsync(List<Product> product);

    /// <summary>
    /// Exclui um produto.
    /// </summary>
    /// <param name="product"></param>
    /// <returns>True, caso a ação tenha sucesso.</returns>
    Task<bool> DeleteAsync(Product product);

    /// <summary>
    /// The first active raw-egg product of the production system that has the defect, or null when
    /// none matches. When several match, which one is returned follows GetAllAsync's order, which
    /// this method does not set.
    /// </summary>
    public async Task<Product?> FindRawEggProductWithDefectAsync(
        Guid eggProductionSystemId,
        Guid eggDefectId,
        string[]? includes = null
    )
    {
        // Every condition comes from the filter: active only, exactly this production system, this
        // defect and the raw-egg product type. Both helpers build the same filter apart from the
        // defect.
        var productFilter = new ProductFilter
        {
            IsActive = true,
            EggProductionSystemIds = [eggProductionSystemId],
            EggDefectId = eggDefectId,
            ProductTypeIds = [ProductType.RawEggId]
        };

        // includeDeleted is fixed to false, so soft-deleted products are left out whatever the
        // caller wants; includes pass through unchanged.
        var eggs = await GetAllAsync(productFilter, includes, false);
        // An empty list gives null rather than an exception.
        return eggs.FirstOrDefault();
    }
    
    /// <summary>
    /// All active raw-egg products of the production system. This method adds no defect condition
    /// to the filter, unlike FindRawEggProductWithDefectAsync, so the result is not narrowed by any
    /// defect.
    /// </summary>
    public async Task<List<Product>> GetRawEggProductsWithDefectAsync(
        Guid eggProductionSystemId,
        string[]? includes = null)
    {
        // Same filter as above without EggDefectId: one production system and one product type,
        // active only.
        var productFilter = new ProductFilter
        {
            IsActive = true,
            EggProductionSystemIds = [eggProductionSystemId],
            ProductTypeIds = [ProductType.RawEggId]
        };

        // Deleted products are left out; an empty list, not null, comes back when nothing matches.
        return await GetAllAsync(productFilter, includes, false);
    }
}
