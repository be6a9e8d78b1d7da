/*
 * Finds a terminal by id (null if absent) and saves one, yielding a Guid.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ITerminalService
{
    Task<Terminal?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Guid> SaveAsync(Terminal terminal);
}
