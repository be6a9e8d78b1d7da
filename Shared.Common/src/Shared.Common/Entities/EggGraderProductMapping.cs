namespace Shared.Common.Entities;

public class EggGraderProductMapping : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public EggGrader? EggGrader { get; set; }
    public Guid? EggGraderProductId { get; set; }
    public EggGraderProduct? EggGraderProduct { get; set; }
    /// <summary>
    /// Code kept beside the id, so it is readable without loading EggGraderProduct.
    /// </summary>
    public string EggGraderProductCode { get; set; } = string.Empty;
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
}
