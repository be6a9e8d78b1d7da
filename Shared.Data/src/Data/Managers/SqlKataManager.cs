using System.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using SqlKata.Compilers;
using SqlKata.Execution;

namespace Shared.Data.Managers;

/// <summary>
/// SqlKata queries on the database a context is migrating: the data migrations read and write through the same
/// connection and transaction as the migration itself.
/// </summary>
public static class SqlKataManager
{
    /// <summary>
    /// One context for the whole process. Bind it before migrating and unbind it afterwards, as the
    /// upgrade test does in its finally block. Two migrations running at once would share it.
    /// </summary>
    private static DbContext? _context;

    /// <summary>Binds the queries to the context whose database is about to be migrated (null when it is done).</summary>
    public static void Use(DbContext? context) => _context = context;

    /// <summary>
    /// A query factory on the connection being migrated; null while EF only writes a migration script, when no
    /// database is open to read from.
    /// </summary>
    public static QueryFactory? GetQueryFactory()
    {
        var database = _context?.Database;
        // Callers must handle null. An unopened connection means there is nothing to read.
        if (database == null || database.GetDbConnection().State != ConnectionState.Open)
        {
            return null;
        }

        // Any provider whose name does not end in ".SqlServer" gets the SQLite compiler.
        Compiler compiler = database.ProviderName!.EndsWith(".SqlServer") ? new SqlServerCompiler() : new SqliteCompiler();
        return new QueryFactory(database.GetDbConnection(), compiler);
    }

    /// <summary>The transaction the current migration runs in, if any.</summary>
    public static IDbTransaction? GetTransaction() => _context?.Database.CurrentTransaction?.GetDbTransaction();
}
