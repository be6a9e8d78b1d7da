/*
 * Lists employees, optionally with includes and deleted rows.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IEmployeeService
{
    Task<List<Employee>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
