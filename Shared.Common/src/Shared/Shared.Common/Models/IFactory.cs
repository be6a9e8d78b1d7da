/*
 * The static abstract New lets generic code create a TDerived from a TSelf without an instance.
 */
namespace Shared.Common.Models;

public interface IFactory<TSelf,
    TDerived> where TDerived : IFactory<TSelf, TDerived>
{
    static abstract TDerived New(TSelf self);
}
