/*
 * Starts the back end. It exits with code 1 when another instance already holds the lock for the
 * application directory. Otherwise it configures the database context for SQL Server or SQLite
 * from configuration, applies the pending migrations of that provider, and serves the JSON-RPC hub
 * over WebSockets. Migration runs before app.Run, so no request is answered until the schema is
 * current.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data;
using Migrations.SqlServer.Data;
using QR.Hub;
using Shared.Common;
using Shared.Common.Enums;
using Shared.Data.DbContexts;
using Shared.Data.Managers;
using Shared.Interfaces;
using Shared.Services;

// The `using` holds the lock until the top-level statements end, which is for as long as the app
// runs.
using var instanceLock = SingleInstanceLock.CreateForAppDirectory();
if (!instanceLock.HasOwnership)
{
    Console.Error.WriteLine("O back end já está em execução nesta pasta.");
    return 1;
}

var appHelperService = new AppHelperService(ApplicationType.Server, isInstalled: false);

var builder = WebApplication.CreateBuilder(args);
builder.Logging.ClearProviders().AddConsole();
builder.Services.AddSingleton<IAppHelperService>(appHelperService);
builder.Services.AddDbContext<AppDbContext>((services, options) =>
{
    var configuration = services.GetRequiredService<IConfiguration>();
    // Any other value, including a missing key, selects SQLite.
    if (configuration["Database:Provider"] == "SqlServer")
    {
        options.UseSqlServer(configuration.GetConnectionString("SqlServer"), sql => sql.MigrationsAssembly("Migrations.SqlServer"))
            .ReplaceService<IMigrationsSqlGenerator, ModelFreeSqlServerMigrationsSqlGenerator>();
    }
    else
    {
        // A relative SQLite file lives in the application's data directory.
        var sqlite = new SqliteConnectionStringBuilder(configuration.GetConnectionString("Sqlite"));
        // Path.Combine returns the second path unchanged when it is rooted, so an absolute Data
        // Source stays as given, while a relative one such as "app.db" ends up under
        // PermanentDataDirectory.
        sqlite.DataSource = Path.Combine(appHelperService.PermanentDataDirectory, sqlite.DataSource);
        options.UseSqlite(sqlite.ToString(), sql => sql.MigrationsAssembly("Migrations.Sqlite"))
            .ReplaceService<IMigrationsSqlGenerator, ModelFreeSqliteMigrationsSqlGenerator>();
    }
});
Shared.DB.ServiceCollectionExtensions.AddDbServices(builder.Services);

var app = builder.Build();
Program.MigrateDatabase(app.Services);
app.UseWebSockets();
app.Map(ApiHub.Path, ApiHub.ServeAsync);
app.Run();
return 0;

public partial class Program
{
    /// <summary>Brings the database up to date with the migrations of its provider.</summary>
    public static void MigrateDatabase(IServiceProvider services)
    {
        using var scope = services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();
        // SqlKataManager is given the context only while migrating. The finally block sets it back
        // to null even when Migrate throws, so it is not left holding the context that the scope
        // disposes at the end of this method.
        SqlKataManager.Use(db);
        try
        {
            db.Database.Migrate();
        }
        finally
        {
            SqlKataManager.Use(null);
        }
    }
}
