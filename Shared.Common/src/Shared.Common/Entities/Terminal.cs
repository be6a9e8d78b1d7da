/*
 * Configures one terminal: for each of four print jobs (documents, pallet labels, exp pallet
 * labels and packaging labels) it stores a printer name, an optional printer terminal id, a report
 * and a copy count. It also links the terminal to its type, location, series and egg grader, and
 * to the locations used for components and finished products.
 */
namespace Shared.Common.Entities;

public class Terminal : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string DocumentPrinter { get; set; } = string.Empty;
    public Guid? DocumentPrinterTerminalId { get; set; }
    public string DocumentReport { get; set; } = string.Empty;
    public int DocumentNumCopies { get; set; }
    public string PalletLabelPrinter { get; set; } = string.Empty;
    public Guid? PalletLabelPrinterTerminalId { get; set; }
    public string PalletLabelReport { get; set; } = string.Empty;
    public int PalletLabelNumCopies { get; set; }
    public string ExpPalletLabelPrinter { get; set; } = string.Empty;
    public Guid? ExpPalletLabelPrinterTerminalId { get; set; }
    public string ExpPalletLabelReport { get; set; } = string.Empty;
    public int ExpPalletLabelNumCopies { get; set; }
    public string PackagingLabelPrinter { get; set; } = string.Empty;
    public Guid? PackagingLabelPrinterTerminalId { get; set; }
    public string PackagingLabelReport { get; set; } = string.Empty;
    public int PackagingLabelNumCopies { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// Unlike the other references here, TerminalTemplateId has no navigation property.
    /// </summary>
    public Guid? TerminalTemplateId { get; set; }
    public Guid? TerminalTypeId { get; set; }
    public TerminalType? TerminalType { get; set; }
    public Guid? LocationId { get; set; }
    public Location? Location { get; set; }
    public Guid? SeriesId { get; set; }
    public Series? Series { get; set; }
    public Guid? EggGraderId { get; set; }
    public EggGrader? EggGrader { get; set; }
    public Guid? ComponentLocationId { get; set; }
    public Location? ComponentLocation { get; set; }
    public Guid? FinishedProductLocationId { get; set; }
    public Location? FinishedProductLocation { get; set; }
    /// <summary>
    /// Starts as an empty list; each rule ties a document type to a report file and a copy count
    /// for this terminal.
    /// </summary>
    public List<TerminalDocumentTemplateRule> TerminalDocumentTemplateRules { get; set; } = [];
}
