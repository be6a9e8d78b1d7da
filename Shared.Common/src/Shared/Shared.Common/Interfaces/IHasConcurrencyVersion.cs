/*
 * Exposes an integer ConcurrencyVersion that implementing types can read and write.
 */
namespace Shared.Common.Interfaces;

public interface IHasConcurrencyVersion
{
    int ConcurrencyVersion { get; set; }
}
