/*
 * Missing production run exception: a fixed Portuguese message by default, or the caller's.
 */
namespace Shared.Common.Exceptions;

public class ProductionRunNotFoundException : Exception
{
    public ProductionRunNotFoundException() : base("Produção não encontrada.")
    {
    }

    public ProductionRunNotFoundException(string message) : base(message)
    {
    }
}
