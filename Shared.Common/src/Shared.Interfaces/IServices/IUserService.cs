/*
 * Finds a user by id with optional includes; null when absent.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IUserService
{
    Task<User?> FindByIdAsync(Guid id, string[]? includes = null);
}
