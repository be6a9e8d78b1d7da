namespace Shared.Common.Models;

/// <summary>A group of grader tracks and the packing lanes they feed: the scope of one production batch.</summary>
public sealed record LaneGroup(List<int> Tracks, List<int> Lanes);
