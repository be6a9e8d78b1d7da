namespace Shared.Common.Common;

/// <summary>
/// Represents a progress update for a background task.
/// </summary>
public class ProgressReport
{
    /// <summary>
    /// Progress percentage (0-100).
    /// </summary>
    public int Percentage { get; set; }

    /// <summary>
    /// Status message describing current operation.
    /// </summary>
    public string Message { get; set; } = string.Empty;

    /// <summary>
    /// Indicates if the task is indeterminate (unknown total progress).
    /// </summary>
    public bool IsIndeterminate { get; set; }

    /// <summary>
    /// Current step number (if applicable).
    /// </summary>
    public int? CurrentStep { get; set; }

    /// <summary>
    /// Total number of steps (if applicable).
    /// </summary>
    public int? TotalSteps { get; set; }
}
