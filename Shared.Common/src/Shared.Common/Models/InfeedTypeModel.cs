namespace Shared.Common.Models;

/// <summary>An infeed type as the screens list it.</summary>
public sealed record InfeedTypeModel(InfeedType InfeedType);
