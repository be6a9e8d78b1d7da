/*
 * Records production-run changes for an egg grader and confirms their results. Products, supplies
 * and stock replenishments are added to a run, and packed boxes and supply batches are confirmed.
 * Most public methods follow the same pattern: they wait on _saveGate, open a database transaction
 * if none is already current, and load the run with ProductionRunUtil.Includes. They then wrap it
 * in a ProductionRunModel, change the model, and save it back through GetEntity. Supply-batch
 * confirmation also books dirty and cracked eggs as byproduct lots on the batch's document, using
 * the private helpers at the end.
 */
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Exceptions;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Interfaces;
using Shared.Util;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.DB.Services;

public partial class DBProductionRunService : DBBaseEntityService<ProductionRun>, IProductionRunService
{
    /// <summary>
    /// Creates and persists a new production batch from the supply being activated, then attaches
    /// it to the in-memory run model so later steps in the same operation can see it.
    /// </summary>
    private async Task<ProductionBatchModel> CreateNewProductionBatch(ProductionRunModel productionRunModel, ProductionRunSupplyModel supplyToActivate)
    {
   
        DateTime now = DateTime.Now;
        var productionDate = productionRunModel.Date;
        var packingCenter = productionRunModel.PackingCenterLocation;
        // Best-before is the lay date plus 28 days, so eggs laid on the 1st get a best-before on
        // the 29th; with no lay date it stays null.
        DateTime? bestBefore = supplyToActivate.LayDate?.AddDays(28);
        bool isExternal = supplyToActivate.EggProducerTypeCode == EggProducerTypeCode.External;
        // The sequence is allocated per production date and is used both in the batch code and as
        // LotSequenceNumber, so the two always agree.
        var nextSequence = await GetNextSequenceNumber(productionDate);
        var newProductionBatch = new ProductionBatch
        {
            ProductionRunId = productionRunModel.Id,
            ProductionDate = productionDate,
            StartDateTime = now,
            EndDateTime = null,
            BatchCode = GenerateProductionLotCode(productionDate, packingCenter, nextSequence),
            PackingCenterLocation = packingCenter,
            LotSequenceNumber = nextSequence,
            TradeLotCode = TradeLotUtil.GenerateTradeLotCode(productionDate, isExternal),
            EggProductionSystem = supplyToActivate.EggProductionSystem,
            EggProducerCode = supplyToActivate.EggProducerCode,
            LayDate = supplyToActivate.LayDate,
            BestBeforeDate = bestBefore
        };   
        // The saved batch is reloaded by id with ProductionBatchUtil.Includes so that
        // ProductionBatchModel gets its navigation properties rather than the bare object built
        // above.
        var id = await _productionBatchService.SaveAsync(newProductionBatch);
        newProductionBatch = await _productionBatchService.FindByIdAsync(id, ProductionBatchUtil.Includes);
        var newProductionBatchModel = new ProductionBatchModel(newProductionBatch, productionRunModel);
        productionRunModel.ProductionBatches.Add(newProductionBatchModel);
        
        return newProductionBatchModel;
    }

    /// <summary>
    /// Delegates to the sequence counter service, which allocates the next lot number for the given
    /// production date.
    /// </summary>
    protected async Task<long> GetNextSequenceNumber(DateTime productionDate)
    {
        return await _sequenceCounterService.AllocateNextLotNumberAsync(productionDate);
    }

    /// <summary>
    /// Builds the batch code from the invariant-culture production date and the raw sequence, with
    /// no zero padding. For example, sequence 7 gives "LP-&lt;yyyyMMdd&gt;-7", and sequence 12
    /// gives "LP-&lt;yyyyMMdd&gt;-12".
    /// </summary>
    protected string GenerateProductionLotCode(DateTime productionDate, Location packingCenterLocation, long sequence)
    {
        var productionDateString = productionDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        return $"LP-{productionDateString}-{sequence}";
    }

    /// <summary>
    /// Adds a product to a run and, when its lanes are fed by a supply with an active batch, links
    /// the product to that batch.
    /// </summary>
    public async Task AddProductAsync(Guid productionRunId, ProductionRunProduct newProductionRunProduct)
    {
        // The gate is released in the outer finally, so it is freed even when loading, validation
        // or saving throws.
        await _saveGate.WaitAsync();
        try
        {
        // A transaction is started only when none is open. Inside an outer transaction this is
        // null, so commit and rollback are left to that outer owner.
        using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
        try
        {
            var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
            if (productionRun == null)
            {
                throw new ProductionRunNotFoundException($"ProductionRun not found.");
            }

            var productionRunModel = new ProductionRunModel(productionRun);

            if(productionRunModel.EggGrader == null)
            {
                throw new EggGraderNotFoundException("EggGrader not found.");
            }

            var productionRunProductModel = new ProductionRunProductModel(newProductionRunProduct, productionRunModel);

            // A product with no lanes skips all supply checks and is added without any batch link.
            if (productionRunProductModel.Lanes.Count > 0)
            {
                // Lanes that have no current supply make the call fail before anything is saved.
                var currentProductionRunSuppliesForLanes = productionRunModel.GetCurrentSuppliesForLanes(productionRunProductModel.Lanes);

                if (!currentProductionRunSuppliesForLanes.Any())
                {
                    throw new Exception("Configurar Fornecimento primeiro");
                }

                // Several lanes may point at the same batch. For example, two lanes whose supplies
                // share one batch id collapse to a single entry here through DistinctBy.
                var activeProductionBatches = currentProductionRunSuppliesForLanes.Where(x => x.IsActive)
                                                                                    .Where(x => x.ActiveProductionBatch is not null)
                                                                                    .Select(x => x.ActiveProductionBatch!)
                                                                                    .DistinctBy(x => x.Id)
                                                                                    .ToList();
                // When none of the lane supplies has an active batch, the product is still added,
                // just without a ProductionRunProductBatch.
                if (activeProductionBatches.Count > 0)
                {
                    // One product can be tied to only one active batch, so lanes spanning two
                    // different batches are rejected.
                    if (activeProductionBatches.Count > 1)
                    {
                        throw new Exception("Erro interno - mais do que um Lote de Produção");
                    }

                    var productionBatchModel = activeProductionBatches.First();

                    var productionRunProductBatch = new ProductionRunProductBatch
                    {
                        ProductionBatchId = productionBatchModel.Id
                    };

                    productionRunProductModel.ProductionRunProductBatches.Add(new ProductionRunProductBatchModel(productionRunProductBatch, productionRunProductModel));
                }
            }
            productionRunModel.ProductionRunProducts.Add(productionRunProductModel);

            // Saving the whole run entity persists the new product together with any batch link
            // created above.
            await SaveAsync(productionRunModel.GetEntity());
            if (transaction is not null) { await transaction.CommitAsync(); }
        }
        catch
        {
            if (transaction is not null) { await transaction.RollbackAsync(); }
            throw;
        }
        }
        finally { _saveGate.Release(); }
    }

    /// <summary>
    /// Books a replenishment of stock into the run as a stock-movement document after checking that
    /// the stock matches the run.
    /// </summary>
    public async Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity)
    {
        await _saveGate.WaitAsync();
        try
        {
        using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
        try
        {

            // A handling unit is required before anything is loaded, so calls without one fail
            // early.
            if (stockLevelReference.HandlingUnitId == null)
            {
                throw new Exception("HandlingUnitId cannot be null.");
            }

            var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
            if (productionRun == null)
            {
                throw new ProductionRunNotFoundException($"ProductionRun not found.");
            }

            var productionRunModel = new ProductionRunModel(productionRun);

            // Replenishments are recalculated for the current run, and only the one for the
            // referenced product is used. If the product has no calculated replenishment, the call
            // fails.
            var productionReplenishmentModel = (await _productionReplenishmentService.CalculateReplenishmentsAsync(productionRunModel, null, true, false, false)).FirstOrDefault(r => r.Product.Id == stockLevelReference.ProductId);

            if(productionReplenishmentModel == null)
            {
                throw new Exception("Nenhum abastecimento encontrado para o produto.");
            }

            var product = await _productService.FindByIdAsync(productionReplenishmentModel.Product.Id!.Value, ProductUtil.MinimalIncludes);
            if (product == null)
            {
                throw new Exception("Produto não encontrado");
            }

            // Raw-egg stock gets extra checks: the lot must exist and must fit the run's current
            // batch grouping for the product's production system.
            if(product.ProductType.Code == ProductType.RawEgg)
            {
                if(stockLevelReference.LotId == null)
                {
                    throw new Exception("stockLevel.Lot null");
                }
                var lot = await _lotService.FindByIdAsync(stockLevelReference.LotId.Value);
                if(lot == null)
                {
                    throw new Exception("Lote não encontrado");
                }

                // Exactly one grouping for the production system is accepted. Zero groupings means
                // there is no supply of that kind, and more than one is rejected.
                var productionBatchGroupings = productionRunModel.GetCurrentProductionBatchGroupings().Where(pbg => pbg.EggProductionSystemCode == product.EggProductionSystem.Code).ToList();
                if (productionBatchGroupings.Count == 0)
                {
                    throw new Exception("Não existem fornecimentos deste Modo de Produção");
                }
                else if(productionBatchGroupings.Count > 1)
                {
                    throw new Exception("Ainda não implementado");
                }
                var productionBatchGrouping = productionBatchGroupings.First();

                // The lot may be laid on or after the grouping's lay date but not before it.
                if(lot.LayDate < productionBatchGrouping.LayDate)
                {
                    throw new Exception("A data de postura não pode ser anterior à data de postura definida para esta produção");
                }

                // The egg producer of the lot must equal the one set for the grouping.
                if(productionBatchGrouping.EggProducerCode != lot.EggProducerCode )
                {
                    throw new Exception("O produtor não pode ser diferente do definido para esta produção");
                }
            }

            // The document series comes from the run's egg grader. The origin location of the run
            // is passed as the movement's location.
            var productionSeries = await _seriesHelperService.DeduceProductionSeriesAsync(productionRunModel.EggGraderId!.Value);

            var productionDocument = await _stockMovementHelperService.CreateMSDocumentAsync(productionSeries, stockLevelReference, quantity, productionRunModel.OriginLocation.Id!.Value);

            // The movement document is saved before the run, and both share the transaction opened
            // above when this method owns one.
            await _documentService.SaveDocumentAsync(productionDocument);

            await SaveAsync(productionRunModel.GetEntity());
            if (transaction is not null) { await transaction.CommitAsync(); }
        }
        catch
        {
            if (transaction is not null) { await transaction.RollbackAsync(); }
            throw;
        }
        }
        finally { _saveGate.Release(); }
    }

    /// <summary>
    /// Appends a new supply to a run after clearing the IsNext flag on every supply whose status is
    /// Active.
    /// </summary>
    public async Task AddSupplyAsync(Guid productionRunId, ProductionRunSupply newProductionRunSupply)
    {     
        await _saveGate.WaitAsync();
        try
        {
        using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
        try
        {
            var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
            if (productionRun == null)
            {
                throw new ProductionRunNotFoundException($"ProductionRun not found.");
            }

            var productionRunModel = new ProductionRunModel(productionRun);
            // Only Active supplies are reset. Supplies in other statuses keep their IsNext value,
            // and the new supply keeps whatever IsNext it arrives with.
            foreach (var item in productionRunModel.ProductionRunSupplies)
            {
                if (item.ProductionRunSupplyStatus.Code == ProductionRunSupplyStatus.Active)
                {
                    item.IsNext = false;
                }
            }
            productionRunModel.ProductionRunSupplies.Add(new ProductionRunSupplyModel(newProductionRunSupply, productionRunModel));

            await SaveAsync(productionRunModel.GetEntity());
            if (transaction is not null) { await transaction.CommitAsync(); }
        }
        catch
        {
            if (transaction is not null) { await transaction.RollbackAsync(); }
            throw;
        }
        }
        finally { _saveGate.Release(); }
    }

    /// <summary>
    /// Confirms a scanned box against the unfinished run of an egg grader and returns that run's
    /// id.
    /// </summary>
    public async Task<Guid> ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
    {
        Console.WriteLine($"ConfirmBoxAsync called with eggGraderId: {eggGraderId}, gtin: {gtin}, productionBatchCode: {productionBatchCode}, boxCode: {boxCode}");

        var productionRun = await FindUnfinishedByEggGraderIdAsync(eggGraderId, null);
        if (productionRun == null)
        {
            throw new ProductionRunNotFoundException($"ProductionRun not found.");
        }

        // The batch is looked up by its code alone, through the batch repository, and not within
        // the run found above.
        var productionBatch = await _productionBatchRepository.FindByAsync(p => p.BatchCode, productionBatchCode);
        if (productionBatch == null)
        {
            throw new ProductionRunNotFoundException($"Production Batch not found.");
        }

        // The factory wraps the scanned box code in a new box model for the product batch that
        // ConfirmBoxCoreAsync resolves.
        await ConfirmBoxCoreAsync(productionRun.Id!.Value, productionBatch.Id!.Value, gtin,
            productionRunProductBatch => Task.FromResult(new ProductionRunBoxModel(
                new ProductionRunBox
                {
                    BoxCode = boxCode
                }, productionRunProductBatch)));

        return productionRun.Id!.Value;
    }

    /// <summary>
    /// Confirms a box that has no scanned code. A manual box code is taken from the box repository,
    /// and the box is flagged IsManual.
    /// </summary>
    public async Task<string> ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        return await ConfirmBoxCoreAsync(productionRunId, productionBatchId, gtin, async productionRunProductBatch =>
        {
            var boxCode = await _productionRunBoxRepository.GetNextManualBoxCodeAsync();
            // The duplicate check covers only the boxes already on this product batch.
            var existingBox = productionRunProductBatch.ProductionRunBoxes.FirstOrDefault(prb => prb.BoxCode == boxCode);
            if (existingBox != null) throw new Exception("Box already exists");
            var productionRunBoxModel = new ProductionRunBoxModel(
                new ProductionRunBox
                {
                    BoxCode = boxCode,
                    IsManual = true
                }, productionRunProductBatch);
            // The new box is added to the product batch's collection here inside the factory,
            // before it is returned to ConfirmBoxCoreAsync.
            productionRunProductBatch.ProductionRunBoxes.Add(productionRunBoxModel);
            return productionRunBoxModel;
        });
    }

    /// <summary>
    /// Works like the manual path but draws from the simulated box-code sequence and leaves
    /// IsManual unset.
    /// </summary>
    public async Task<string> ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        return await ConfirmBoxCoreAsync(productionRunId, productionBatchId, gtin, async productionRunProductBatch =>
        {
            var boxCode = await _productionRunBoxRepository.GetNextSimulatedBoxCodeAsync();
            var existingBox = productionRunProductBatch.ProductionRunBoxes.FirstOrDefault(prb => prb.BoxCode == boxCode);
            if (existingBox != null) throw new Exception("Box already exists");
            var productionRunBoxModel = new ProductionRunBoxModel(
                new ProductionRunBox
                {
                    BoxCode = boxCode
                }, productionRunProductBatch);
            productionRunProductBatch.ProductionRunBoxes.Add(productionRunBoxModel);
            return productionRunBoxModel;
        }); ;
    }

    /// <summary>
    /// Confirms a supply batch by recording its cracked and dirty quantities and booking them as
    /// byproduct lots and egg inputs on the batch's document.
    /// </summary>
    public async Task ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)
    {
        await _saveGate.WaitAsync();
        try
        {
        // This method always begins its own transaction instead of reusing a current one.
        using var transaction = await _dbContext.Database.BeginTransactionAsync();

        try
        {

            var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
            if (productionRun == null)
            {
                throw new ProductionRunNotFoundException($"ProductionRun not found.");
            }

            var productionRunModel = new ProductionRunModel(productionRun);
            // The batch must belong to this run. A batch id from another run is reported as not
            // found.
            var productionBatchModel = productionRunModel.ProductionBatches?.FirstOrDefault(pb => pb.Id == productionBatchId); ;

            if (productionBatchModel == null)
            {
                throw new ProductionRunNotFoundException($"ProductionBatch not found.");
            }

            var productionBatchDocumentModel = await GetProductionBatchDocumentAsync(productionBatchModel);
            if (productionBatchDocumentModel == null)
            {
                throw new ProductionBatchDocumentNotFoundException();
            }

            var productionRunSupplyBatch = productionBatchModel.ProductionRunSupplyBatches?.FirstOrDefault(prsb => prsb.Id == productionRunSupplyBatchId);

            if (productionRunSupplyBatch == null)
            {
                throw new ProductionRunNotFoundException($"ProductionRunSupplyBatch not found.");
            }

            // These flags are set on the model only. They reach the database through the SaveAsync
            // call at the end, and only if no later step throws.
            productionRunSupplyBatch.IsConfirmed = true;
            productionRunSupplyBatch.CrackedQuantity = crackedQuantity;
            productionRunSupplyBatch.DirtyQuantity = dirtyQuantity;

            // Each reference lookup below throws when missing, which rolls back the transaction
            // and discards the confirmation flags.
            var baseUnitUom = await _uomService.FindByIdAsync(UOM.BaseUnitId);
            if (baseUnitUom == null)
            {
                throw new Exception("baseUnitUom is null");
            }

            var productionLocation = await _locationService.FindByIdAsync(Location.ProductionId);
            if (productionLocation == null)
            {
                throw new Exception("productionLocation is null");
            }

            var breakageLossLocation = await _locationService.FindByIdAsync(Location.BreakageLossId);
            if (breakageLossLocation == null)
            {
                throw new Exception("breakageLossLocation is null");
            }

            // Dirty and cracked products are the raw-egg products with that defect for the batch's
            // production system, so a batch without a production system cannot be confirmed.
            Product? dirtyProduct = await _productService.FindRawEggProductWithDefectAsync(productionBatchModel.EggProductionSystem!.Id!.Value, EggDefect.DirtyId, ProductUtil.MinimalIncludes);

            if (dirtyProduct == null) { throw new Exception("Não foi possivel identificar o produto de Ovos Sujos"); }

            var crackedProduct = await _productService.FindRawEggProductWithDefectAsync(productionBatchModel.EggProductionSystem!.Id!.Value, EggDefect.CrackedId, ProductUtil.MinimalIncludes);

            if (crackedProduct == null) { throw new Exception("Não foi possivel identificar o produto de Ovos Fissurados"); }


            // Dirty eggs are allocated at the production location and cracked eggs at the
            // breakage-loss location. Each call returns the lot of its allocation.
            var dirtyLot = await AllocateByproduct(dirtyProduct, productionBatchDocumentModel, productionBatchModel, productionLocation, dirtyQuantity);
            // The lot is reloaded with its trade lot, product and egg-size mappings, because the
            // egg-input allocation below receives this reloaded lot.
            dirtyLot = await _lotService.FindByIdAsync(dirtyLot.Id!.Value, ["TradeLot", "Product", "Product.ProductEggSizeMappings", "Product.ProductEggSizeMappings.EggSize"]);
            if (dirtyLot == null)
            {
                throw new Exception("dirtyLot is null");
            }
            var crackedLot = await AllocateByproduct(crackedProduct!, productionBatchDocumentModel, productionBatchModel, breakageLossLocation, crackedQuantity);
            crackedLot = await _lotService.FindByIdAsync(crackedLot.Id!.Value, ["TradeLot", "Product", "Product.ProductEggSizeMappings", "Product.ProductEggSizeMappings.EggSize"]);
            if (crackedLot == null)
            {
                throw new Exception("crackedLot is null");
            }

            // Egg inputs are booked for each byproduct against the supply of the confirmed batch,
            // using the base unit, the matching location and the matching quantity.
            await AllocateByproductEggInputsAsync(productionRunModel, productionBatchDocumentModel, productionBatchModel, productionRunSupplyBatch.ProductionRunSupply!, baseUnitUom, productionLocation, dirtyQuantity, dirtyLot);
            await AllocateByproductEggInputsAsync(productionRunModel, productionBatchDocumentModel, productionBatchModel, productionRunSupplyBatch.ProductionRunSupply!, baseUnitUom, breakageLossLocation, crackedQuantity, crackedLot);
            // The run is saved before the document. Both share this transaction, so a failure in
            // either one rolls both back.
            await SaveAsync(productionRunModel.GetEntity());
            await _documentService.SaveDocumentAsync(productionBatchDocumentModel.GetEntity());
            await transaction.CommitAsync();
        }
        catch
        {
            await transaction.RollbackAsync();
            throw;
        }
        }
        finally { _saveGate.Release(); }
    }

    /// <summary>
    /// Adds a byproduct quantity to the batch document and returns the lot of the allocation that
    /// received it.
    /// </summary>
    private async Task<Lot> AllocateByproduct(Product product, DocumentModel document, ProductionBatchModel productionBatch, Location location, decimal quantity)
    {
        // Allocation is allowed only for batches that ProductionBatchUtil reports as complete.
        if (!ProductionBatchUtil.IsComplete(productionBatch.GetEntity()))
        {
            throw new Exception("Lote de produção Inválido");
        }

        var byproductProductLine = GetOrCreateByproductLine(document, product);

        DocumentLineAllocationModel allocation = await GetOrCreateByproductAllocation(byproductProductLine, product, document, productionBatch, location);
        // The quantity is added, not assigned. When the same allocation comes back on repeated
        // calls it accumulates, so 5 followed by 3 leaves 8.
        allocation.Quantity += quantity;

        // The line total is recomputed from its allocations after each change so that it stays
        // equal to their sum.
        byproductProductLine.RecalculateQuantity();

        return allocation.Lot;
    }

    /// <summary>
    /// Returns the document's production-movement line for the product, creating an empty one when
    /// there is none.
    /// </summary>
    private DocumentLineModel GetOrCreateByproductLine(DocumentModel productionBatchDocument, Product product)
    {
        // At most one line per product is reused. The first matching production-movement line is
        // taken.
        var productionBatchDocumentLine = productionBatchDocument.DocumentLines.FirstOrDefault(dl => dl.DocumentLineType == DocumentLineType.ProductionMovement && dl.ProductId == product.Id);
        if (productionBatchDocumentLine == null)
        {
            productionBatchDocumentLine = new DocumentLineModel(new DocumentLine { DocumentLineType = 
            DocumentLineType.ProductionMovement, Product = product, Quantity = 0m });
            // The new line's unit option is set to the product's own UOM. First throws when no
            // option matches that UOM.
            productionBatchDocumentLine.SelectedUomOption = productionBatchDocumentLine.UomOptions.First(u => u.Uom.Id == product.UOM.Id);
            // The line is added to the document model, so a later call for the same product finds
            // and reuses it.
            productionBatchDocument.DocumentLines.Add(productionBatchDocumentLine);
        }

        return productionBatchDocumentLine;
    }
}
