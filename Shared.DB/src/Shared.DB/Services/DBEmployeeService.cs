/*
 * Employees go through the shared entity service unchanged: reads, paging, saves raising created
 * or updated events, and soft deletes.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBEmployeeService(AppDbContext dbContext, IRepository<Employee> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<Employee>(dbContext, repository, entityEventStore), IEmployeeService;
