/*
 * Checks the databases built by the SQLite and SQL Server migrations against the context's model.
 * The tests check that every migration is applied, that each mapped table and column exists with
 * none left over, that each set can be read, that seed rows keep their values, and that a second
 * startup applies nothing. One test upgrades a fresh SQLite file in stages, inserting raw rows
 * between migrations to check that data carries over. The SQL Server test checks the generated
 * script and replays each operation on an in-memory map of tables.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.Extensions.DependencyInjection;
using Migrations.Sqlite.Data;
using Migrations.SqlServer.Data;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Data.Managers;

namespace Backend.Tests;

[Collection(AppCollection.Name)]
public class DatabaseTests(AppFixture app)
{
    /// <summary>
    /// Each call resolves the context from a new scope of the fixture's services.
    /// </summary>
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

        // Comparing sorted Table.Column lists fails both on a missing column and on a leftover
        // one.
        Assert.Equal(Columns(Mapped(db)), Columns(tables));
    }

    [Fact]
    public async Task EveryMappedSet_CanBeRead()
    {
        using var db = NewContext();
        foreach (var entityType in db.Model.GetEntityTypes())
        {
            // Set<T>() is generic, so it is invoked by reflection for each CLR type; reading the
            // whole set selects every mapped column and throws if one is missing.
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

        // Seed data is kept only in the design-time model, not in the runtime model.
        foreach (var entityType in db.GetService<IDesignTimeModel>().Model.GetEntityTypes().Where(e => e.GetSeedData().Any()))
        {
            var set = (IQueryable<BaseDbEntity>)typeof(DbContext).GetMethod(nameof(DbContext.Set), Type.EmptyTypes)!
                .MakeGenericMethod(entityType.ClrType).Invoke(db, null)!;
            // The cast assumes that every seeded type derives from BaseDbEntity; rows are then
            // keyed by Id so that each seed can be looked up.
            var rows = await set.AsNoTracking().ToDictionaryAsync(e => e.Id!.Value);
            foreach (var seed in entityType.GetSeedData())
            {
                Assert.True(rows.TryGetValue((Guid)seed["Id"]!, out var row), $"{entityType.GetTableName()} {seed["Id"]}");
                foreach (var (name, value) in seed.Where(s => entityType.FindProperty(s.Key) != null))
                {
                    var stored = db.Entry(row!).Property(name).CurrentValue;
                    // object.Equals on boxed values also requires the types to match, so a seeded
                    // int 1 does not equal a stored long 1.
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

        // Runs the program's startup migration again on the fixture's database; the applied count
        // must stay the same.
        Program.MigrateDatabase(app.Services);

        Assert.Equal(applied, db.Database.GetAppliedMigrations().Count());
        Assert.Empty(db.Database.GetPendingMigrations());
    }

    [Fact]
    public void Migrations_CarryExistingRowsOver_FactorsAsExactFractions_AndOneOfEachDuplicatedHandlingUnit()
    {
        // A unique temp name keeps runs apart. Pooling=False lets File.Delete at the end remove
        // the file once the context has closed its connection.
        var path = Path.Combine(Path.GetTempPath(), $"backend-upgrade-{Guid.NewGuid():N}.db");
        using (var db = new AppDbContext(new DbContextOptionsBuilder<AppDbContext>()
                   .UseSqlite($"Data Source={path};Pooling=False", sql => sql.MigrationsAssembly("Migrations.Sqlite"))
                   .ReplaceService<IMigrationsSqlGenerator, ModelFreeSqliteMigrationsSqlGenerator>()
                   .Options))
        {
            var migrator = db.GetService<IMigrator>();
            var ids = db.GetService<IMigrationsAssembly>().Migrations.Keys.ToList();
            db.Database.OpenConnection();
            SqlKataManager.Use(db);
            try
            {
                // Stops before 20251017084931, the migration that makes HandlingUnitIdentifier
                // unique, so two rows with the same identifier can still be inserted.
                migrator.Migrate(ids.Last(id => string.CompareOrdinal(id, "20251017084931") < 0));
                // Turning foreign keys off lets the placeholder Guids that Insert puts into
                // required key columns be accepted.
                db.Database.ExecuteSqlRaw("PRAGMA foreign_keys = OFF");
                Insert(db, "HandlingUnits", ("HandlingUnitIdentifier", "P1"));
                Insert(db, "HandlingUnits", ("HandlingUnitIdentifier", "P1"));
                Insert(db, "PackagingMaterialAllocations", ("Quantity", 2m));

                // Stops before 20260326172058 while the tables still hold UOMToMainFactor. After
                // the full migration, each factor must come back as the numerator divided by the
                // denominator, with 0 included as an edge case.
                migrator.Migrate(ids.Last(id => string.CompareOrdinal(id, "20260326172058") < 0));
                decimal[] factors = [3, 0.5m, 2.5m, 0.4m, 0];
                foreach (var factor in factors)
                {
                    Insert(db, "DocumentLines", ("UOMToMainFactor", factor));
                    Insert(db, "DocumentLineAllocations", ("UOMToMainFactor", factor));
                }

                migrator.Migrate();

                // Both sides are sorted because rows come back in no fixed order; the decimal
                // quotient must equal the factor exactly, so 0.4 needs a pair that divides to
                // exactly 0.4.
                Assert.Equal(factors.Order(), db.DocumentLines.Select(l => new { l.UOMToMainNumerator, l.UOMToMainDenominator }).AsEnumerable().Select(l => (decimal)l.UOMToMainNumerator / l.UOMToMainDenominator).Order());
                Assert.Equal(factors.Order(), db.DocumentLineAllocations.Select(a => new { a.UOMToMainNumerator, a.UOMToMainDenominator }).AsEnumerable().Select(a => (decimal)a.UOMToMainNumerator / a.UOMToMainDenominator).Order());
                // The allocation row was inserted with Quantity 2 and no factor, and after
                // migrating it must read a factor of 1.
                Assert.Equal(1m, db.PackagingMaterialAllocations.Select(a => a.UOMToMainFactor).Single());
                // Only one live row of the two duplicate 'P1' rows may remain.
                Assert.Equal(1L, Query(db, "SELECT COUNT(*) FROM HandlingUnits WHERE HandlingUnitIdentifier = 'P1' AND IsDeleted = 0").Single()[0]);
            }
            finally
            {
                // Cleared in finally, so a failing assertion does not leave this context
                // registered for other tests.
                SqlKataManager.Use(null);
            }
        }
        File.Delete(path);
    }

    /// <summary>A row of the table as it stands: every NOT NULL column without a default gets a plain value of its type.</summary>
    private static void Insert(DbContext db, string table, (string Column, object Value) value)
    {
        // The comparison type = 'TEXT' yields 1 for TEXT columns, which get fresh Guid strings so
        // that Id and unique columns differ; every other column gets 0. In HandlingUnits, for
        // example, Id gets a Guid and IsDeleted gets 0.
        var columns = Query(db, $"SELECT name, type = 'TEXT' FROM pragma_table_info('{table}') WHERE \"notnull\" = 1 AND dflt_value IS NULL")
            .ToDictionary(r => (string)r[0], r => (long)r[1] == 1 ? Guid.NewGuid().ToString() : (object)0);
        // The given column is set even when it is nullable or has a default.
        columns[value.Column] = value.Value;
        // Only column names are spliced into the SQL; the values go in as parameters {0}, {1} and
        // so on.
        db.Database.ExecuteSqlRaw($"INSERT INTO \"{table}\" (\"{string.Join("\", \"", columns.Keys)}\") " +
                                  $"VALUES ({string.Join(", ", columns.Keys.Select((_, i) => $"{{{i}}}"))})", columns.Values);
    }

    private static List<object[]> Query(DbContext db, string sql)
    {
        using var command = db.Database.GetDbConnection().CreateCommand();
        command.CommandText = sql;
        using var reader = command.ExecuteReader();
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[reader.FieldCount];
            reader.GetValues(row);
            rows.Add(row);
        }
        return rows;
    }

    [Fact]
    public void SqlServerMigrations_BringAnEmptyDatabaseToEveryTableAndColumnTheContextMaps()
    {
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlServer("Server=localhost;Database=Backend", sql => sql.MigrationsAssembly("Migrations.SqlServer"))
            .ReplaceService<IMigrationsSqlGenerator, ModelFreeSqlServerMigrationsSqlGenerator>()
            .Options;
        using var db = new AppDbContext(options);
        var migrations = db.GetService<IMigrationsAssembly>();

        // The script runs from an empty database to the last migration; each migration id shows up
        // as an N'' literal where it is written to the history table.
        var script = db.GetService<IMigrator>().GenerateScript();

        Assert.All(migrations.Migrations.Keys, id => Assert.Contains($"N'{id}'", script));
        Assert.Contains("EXEC sp_rename N'[Locations].[Active]', N'IsActive', 'COLUMN';", script);

        // The tables and columns the script leaves, each operation on one that is there (or, when added, is not).
        var tables = new Dictionary<string, HashSet<string>>();
        // Replays every migration's Up operations in id order on the map of tables.
        foreach (var operation in migrations.Migrations.Values.SelectMany(m => migrations.CreateMigration(m, db.Database.ProviderName!).UpOperations))
        {
            // Each case reports whether the operation fits the current state. TryAdd is false when
            // the table already exists, Remove is false when the table or column is absent, and
            // Add is false for a duplicate column. An unknown table throws, and a rename needs the
            // old column present and the new one absent.
            var done = operation switch
            {
                CreateTableOperation create => tables.TryAdd(create.Name, create.Columns.Select(c => c.Name).ToHashSet()),
                DropTableOperation drop => tables.Remove(drop.Name),
                AddColumnOperation add => tables[add.Table].Add(add.Name),
                DropColumnOperation drop => tables[drop.Table].Remove(drop.Name),
                RenameColumnOperation rename => tables[rename.Table].Remove(rename.Name) && tables[rename.Table].Add(rename.NewName),
                InsertDataOperation insert => insert.Columns.All(tables[insert.Table].Contains),
                _ => true
            };
            Assert.True(done, $"{operation.GetType().Name} {(operation as ITableMigrationOperation)?.Table}");
        }

        Assert.Equal(Columns(Mapped(db)), Columns(tables));
        // Every decimal property, nullable or not, must map to decimal(18,6).
        Assert.All(db.Model.GetEntityTypes().SelectMany(e => e.GetProperties()).Where(p => p.ClrType == typeof(decimal) || p.ClrType == typeof(decimal?)),
            p => Assert.Equal("decimal(18,6)", p.GetColumnType()));
    }

    /// <summary>
    /// Groups entity types by table, because several types can share one table; their columns are
    /// merged into a single set.
    /// </summary>
    private static Dictionary<string, HashSet<string>> Mapped(DbContext db) =>
        db.Model.GetEntityTypes().GroupBy(e => e.GetTableName()!).ToDictionary(
            g => g.Key,
            g => g.SelectMany(e => e.GetProperties()).Select(p => p.GetColumnName()).ToHashSet());

    /// <summary>
    /// Flattening to sorted "Table.Column" strings makes the comparison independent of dictionary
    /// and set order.
    /// </summary>
    private static string[] Columns(Dictionary<string, HashSet<string>> tables) =>
        tables.SelectMany(t => t.Value.Select(c => $"{t.Key}.{c}")).Order().ToArray();
}
