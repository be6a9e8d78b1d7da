/*
 * Fills in column types for insert, update and delete data operations that arrive without them,
 * then passes every operation to the SQL Server generator. Each type comes from the first non-null
 * value in that column of the operation's value grid, not from the model passed in.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Update;

namespace Migrations.SqlServer.Data;

/// <summary>
/// SQL Server migrations SQL for migrations that carry no target model: data operations take their column types from
/// their values instead of from the current model, which is not the one each migration was written against.
/// </summary>
public class ModelFreeSqlServerMigrationsSqlGenerator(
    MigrationsSqlGeneratorDependencies dependencies,
    ICommandBatchPreparer commandBatchPreparer)
    : SqlServerMigrationsSqlGenerator(dependencies, commandBatchPreparer)
{
    protected override void Generate(MigrationOperation operation, IModel? model, MigrationCommandListBuilder builder)
    {
        switch (operation)
        {
            case InsertDataOperation insert:
                // The ??= keeps any types the migration set itself; only a null array is replaced.
                insert.ColumnTypes ??= TypesOf(insert.Values);
                break;
            case UpdateDataOperation update:
                update.ColumnTypes ??= TypesOf(update.Values);
                // Updates need types for both the SET values and the WHERE key values, while
                // deletes need them only for the key.
                update.KeyColumnTypes ??= TypesOf(update.KeyValues);
                break;
            case DeleteDataOperation delete:
                delete.KeyColumnTypes ??= TypesOf(delete.KeyValues);
                break;
        }

        base.Generate(operation, model, builder);
    }

    private static string[] TypesOf(object?[,] values)
    {
        var types = new string[values.GetLength(1)];
        for (var column = 0; column < types.Length; column++)
        {
            // Scans rows from the top and stops at the first non-null value. For a column holding
            // null, 5, "x", row 0 leaves the slot null, row 1 sets "int" and row 2 is never read.
            for (var row = 0; row < values.GetLength(0) && types[column] == null; row++)
            {
                types[column] = values[row, column] switch
                {
                    null => null!,
                    Guid => "uniqueidentifier",
                    bool => "bit",
                    int or short or byte => "int",
                    long => "bigint",
                    decimal => "decimal(18,6)",
                    double or float => "float",
                    DateTime => "datetime2",
                    _ => "nvarchar(max)"
                };
            }

            // A column that is null in every row, or a grid with no rows, falls back to
            // nvarchar(max).
            types[column] ??= "nvarchar(max)";
        }

        return types;
    }
}
