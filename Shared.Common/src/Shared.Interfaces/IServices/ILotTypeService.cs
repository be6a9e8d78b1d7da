/*
 * Lists lot types, optionally with includes and deleted rows.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ILotTypeService
{
    Task<List<LotType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
