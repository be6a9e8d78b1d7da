/*
 * Product reference, barcode and name for printing, all required at creation.
 */
namespace Shared.Common.Dtos.Print;

public class ProductPrintDto
{
    public required string Reference { get; set; }

    public required string Barcode { get; set; }

    public required string Name { get; set; }
}
