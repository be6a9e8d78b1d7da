using Shared.Common.Entities;

namespace Shared.Common.Validators;

public record ValidationResult(bool IsValid, string Reason)
{
    public static readonly ValidationResult Valid = new(true, string.Empty);
    public static ValidationResult Invalid(string reason) => new(false, reason);
}

/// <summary>
/// Checks a document before it is saved: type, status and series, at least one line, each line with a product and a
/// quantity, and each line's allocations (when it has them) adding up to its quantity.
/// </summary>
public class DocumentValidator
{
    /// <summary>
    /// Returns the first failure only, so later problems show up once earlier ones are fixed.
    /// </summary>
    public ValidationResult Validate(Document document)
    {
        // Each header field passes with either its id or a loaded entity carrying one.
        if (document.DocumentTypeId is null && document.DocumentType?.Id is null)
            return ValidationResult.Invalid("Tipo de documento vazio ou inválido");
        if (document.DocumentStatusId is null && document.DocumentStatus?.Id is null)
            return ValidationResult.Invalid("Estado do documento vazio ou inválido");
        if (document.SeriesId is null && document.Series?.Id is null)
            return ValidationResult.Invalid("Série vazia ou inválida");
        if (document.DocumentLines.Count == 0)
            return ValidationResult.Invalid("Documento sem linhas");

        foreach (var line in document.DocumentLines)
        {
            if (line.ProductId is null && line.Product?.Id is null)
                return ValidationResult.Invalid($"Linha {line.LineNumber}: produto vazio ou inválido");
            if (line.Quantity <= 0)
                return ValidationResult.Invalid($"Linha {line.LineNumber}: quantidade inválida");
            // Lines without allocations pass; otherwise the sum must match exactly: quantity 10
            // with allocations 4 and 6 passes, 4 and 5 fails.
            if (line.DocumentLineAllocations.Count > 0 && line.DocumentLineAllocations.Sum(a => a.Quantity) != line.Quantity)
                return ValidationResult.Invalid($"Linha {line.LineNumber}: a quantidade alocada difere da quantidade da linha");
        }

        return ValidationResult.Valid;
    }
}
