/*
 * Printer kinds with fixed values; PrintOptions.IsValid requires a terminal ID only for Remote.
 */
namespace Shared.Common.ValueObjects;

public enum PrinterType
{
    Local = 0,
    Remote = 1,
    Default = 2
}
