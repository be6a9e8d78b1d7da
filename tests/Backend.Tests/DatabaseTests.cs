using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Migrations.SqlServer.Data;
using Shared.Common.Entities;
using Shared.Data.DbContexts;

namespace Backend.Tests;

[Collection(AppCollection.Name)]
public class DatabaseTests(AppFixture app)
{
    private AppDbContext NewContext() => app.Services.CreateScope().ServiceProvider.GetRequiredService<AppDbContext>();

    [Fact]
    public void Start_MigratesItsEmptyFileToEveryTableAndColumnTheContextMaps()
    {
        using var db = NewContext();
        Assert.Equal(app.DatabasePath, db.Database.GetDbConnection().DataSource);
        Assert.Empty(db.Database.GetPendingMigrations());

        var tables = new Dictionary<string, HashSet<string>>();
        db.Database.OpenConnection();
        using (var command = db.Database.GetDbConnection().CreateCommand())
        {
            command.CommandText = "SELECT m.name, p.name FROM sqlite_master m JOIN pragma_table_info(m.name) p " +
                                  "WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%' AND m.name NOT LIKE '__EF%'";
            using var reader = command.ExecuteReader();
            while (reader.Read())
            {
                (tables.TryGetValue(reader.GetString(0), out var columns) ? columns : tables[reader.GetString(0)] = []).Add(reader.GetString(1));
            }
        }

        var mapped = db.Model.GetEntityTypes().GroupBy(e => e.GetTableName()!).ToDictionary(
            g => g.Key,
            g => g.SelectMany(e => e.GetProperties()).Select(p => p.GetColumnName()).ToHashSet());
        var missing = mapped.SelectMany(t => t.Value.Except(tables.GetValueOrDefault(t.Key) ?? []).Select(c => $"{t.Key}.{c}"));
        var unmapped = tables.SelectMany(t => t.Value.Except(mapped.GetValueOrDefault(t.Key) ?? []).Select(c => $"{t.Key}.{c}"));
        Assert.True(!missing.Any() && !unmapped.Any(),
            $"mapped, not in the database: {string.Join(", ", missing)}; in the database, not mapped: {string.Join(", ", unmapped)}");
    }

    [Fact]
    public async Task EveryMappedSet_CanBeRead()
    {
        using var db = NewContext();
        foreach (var entityType in db.Model.GetEntityTypes())
        {
            var set = (IQueryable<object>)typeof(DbContext).GetMethod(nameof(DbContext.Set), Type.EmptyTypes)!
                .MakeGenericMethod(entityType.ClrType).Invoke(db, null)!;
            await set.ToListAsync();
        }
    }

    [Fact]
    public async Task SeedRows_AreThere()
    {
        using var db = NewContext();
        var locations = await db.Locations.Where(l => l.IsVirtual).Select(l => l.Id).ToListAsync();
        Assert.Contains(Location.ProductionId, locations);
        Assert.Contains(Location.BreakageLossId, locations);
        Assert.Contains(Location.InTransitId, locations);

        foreach (var entityType in db.GetService<IDesignTimeModel>().Model.GetEntityTypes().Where(e => e.GetSeedData().Any()))
        {
            var set = (IQueryable<BaseDbEntity>)typeof(DbContext).GetMethod(nameof(DbContext.Set), Type.EmptyTypes)!
                .MakeGenericMethod(entityType.ClrType).Invoke(db, null)!;
            var rows = await set.AsNoTracking().ToDictionaryAsync(e => e.Id!.Value);
            foreach (var seed in entityType.GetSeedData())
            {
                Assert.True(rows.TryGetValue((Guid)seed["Id"]!, out var row), $"{entityType.GetTableName()} {seed["Id"]}");
                foreach (var (name, value) in seed.Where(s => entityType.FindProperty(s.Key) != null))
                {
                    var stored = db.Entry(row!).Property(name).CurrentValue;
                    Assert.True(Equals(value, stored), $"{entityType.GetTableName()} {seed["Id"]} {name}: {value} / {stored}");
                }
            }
        }
    }

    [Fact]
    public void SecondStart_FindsNothingToApply()
    {
        using var db = NewContext();
        var applied = db.Database.GetAppliedMigrations().Count();

        Program.MigrateDatabase(app.Services);

        Assert.Equal(applied, db.Database.GetAppliedMigrations().Count());
        Assert.Empty(db.Database.GetPendingMigrations());
    }

    [Fact]
    public void SqlServerMigrations_WriteTheirWholeScriptWithoutAServer()
    {
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlServer("Server=localhost;Database=Backend", sql => sql.MigrationsAssembly("Migrations.SqlServer"))
            .ReplaceService<IMigrationsSqlGenerator, ModelFreeSqlServerMigrationsSqlGenerator>()
            .Options;
        using var db = new AppDbContext(options);
        var migrations = db.Database.GetMigrations().ToList();

        var script = db.GetService<IMigrator>().GenerateScript();

        Assert.NotEmpty(migrations);
        Assert.All(migrations, id => Assert.Contains($"N'{id}'", script));
        Assert.Contains("EXEC sp_rename N'[Locations].[Active]', N'IsActive', 'COLUMN';", script);
    }
}
