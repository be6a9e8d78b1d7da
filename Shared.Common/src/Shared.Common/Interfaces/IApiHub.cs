namespace Shared.Interfaces;

/// <summary>
/// Interface for hub-based API communication
/// </summary>
public partial interface IApiHub
{
}
