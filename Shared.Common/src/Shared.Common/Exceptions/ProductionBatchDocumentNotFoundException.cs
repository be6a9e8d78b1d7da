/*
 * An exception with a fixed Portuguese message for a missing production batch document.
 */
namespace Shared.Common.Exceptions;

public class ProductionBatchDocumentNotFoundException() : Exception("Documento do lote de produção não encontrado.");
