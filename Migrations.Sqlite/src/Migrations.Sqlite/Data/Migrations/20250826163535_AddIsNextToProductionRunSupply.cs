/*
 * Registers an Entity Framework Core migration for AppDbContext under the identifier in its
 * Migration attribute, which EF Core uses to order migrations.
 */
namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250826163535_AddIsNextToProductionRunSupply")]
    public partial class AddIsNextToProductionRunSupply : Microsoft.EntityFrameworkCore.Migrations.Migration
    {

        /// <summary>
        /// Empty parameterless constructor, which EF Core uses to create the migration.
        /// </summary>
        public AddIsNextToProductionRunSupply()
        {
        }
    }
}
