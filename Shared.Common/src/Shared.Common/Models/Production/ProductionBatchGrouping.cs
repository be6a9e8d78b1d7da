namespace Shared.Common.Models;

/// <summary>What the eggs of an active production batch must share: egg production system, lay date and egg producer.</summary>
public sealed record ProductionBatchGrouping(int EggProductionSystemCode, DateTime? LayDate, string EggProducerCode);
