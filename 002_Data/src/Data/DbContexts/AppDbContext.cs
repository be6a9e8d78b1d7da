using Microsoft.EntityFrameworkCore;

namespace Shared.Data.DbContexts;

public class AppDbContext(DbContextOptions<AppDbContext> options) : DbContext(options)
{
}
