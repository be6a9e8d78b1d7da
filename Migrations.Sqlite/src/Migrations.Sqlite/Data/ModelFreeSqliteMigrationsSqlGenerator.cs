using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Sqlite.Migrations.Internal;
using Microsoft.EntityFrameworkCore.Update;

#pragma warning disable EF1001 // SqliteMigrationsSqlGenerator is EF's own SQLite generator, extended here.

namespace Migrations.Sqlite.Data;

/// <summary>
/// SQLite migrations SQL for migrations that carry no target model: SQLite would rebuild the table for these
/// operations from the model, and the current model is not the one each migration was written against. Columns are dropped natively; a renamed index is dropped and created again on the columns
/// its name lists; keys, foreign keys and column changes, which SQLite cannot alter in place, are left as they are;
/// data operations take their column types from their values.
/// </summary>
public class ModelFreeSqliteMigrationsSqlGenerator(
    MigrationsSqlGeneratorDependencies dependencies,
    IRelationalAnnotationProvider migrationsAnnotations)
    : SqliteMigrationsSqlGenerator(dependencies, migrationsAnnotations)
{
    protected override void Generate(MigrationOperation operation, IModel? model, MigrationCommandListBuilder builder)
    {
        switch (operation)
        {
            case AddForeignKeyOperation or DropForeignKeyOperation or AddPrimaryKeyOperation or DropPrimaryKeyOperation
                or AlterColumnOperation or AddUniqueConstraintOperation or DropUniqueConstraintOperation:
                return;
            case DropColumnOperation drop:
                // Native DROP COLUMN needs no model. SQLite refuses it while the column is still
                // part of an index, key, foreign key or other constraint.
                builder.Append("ALTER TABLE ").Append(Quote(drop.Table)).Append(" DROP COLUMN ").Append(Quote(drop.Name))
                    .AppendLine(";").EndCommand();
                return;
            case RenameIndexOperation rename:
                // The columns come from the new name: IX_Orders_CustomerId_Date on Orders gives
                // CustomerId and Date. A name without that prefix falls back to Id.
                var prefix = $"IX_{rename.Table}_";
                var columns = rename.NewName.StartsWith(prefix) ? rename.NewName[prefix.Length..].Split('_') : ["Id"];
                // The old index is dropped before the new one is created, and both pass through
                // this same method.
                Generate(new DropIndexOperation { Name = rename.Name, Table = rename.Table }, model, builder);
                Generate(new CreateIndexOperation { Name = rename.NewName, Table = rename.Table, Columns = columns }, model, builder);
                return;
            // SQLite cannot add a NOT NULL column without a default, so the CLR default fills
            // existing rows: 0, false or Guid.Empty. A string column gets an empty string, because
            // Activator cannot construct a string without arguments.
            case AddColumnOperation add when !add.IsNullable && add.DefaultValue == null && add.DefaultValueSql == null
                                             && add.ComputedColumnSql == null:
                add.DefaultValue = add.ClrType == typeof(string) ? "" : Activator.CreateInstance(add.ClrType);
                // Break rather than return, so the base generator still writes the ADD COLUMN with
                // the default set above.
                break;
            case InsertDataOperation insert:
                // The ??= operator keeps column types a migration supplied; only missing ones are
                // inferred from the values.
                insert.ColumnTypes ??= TypesOf(insert.Values);
                break;
            case UpdateDataOperation update:
                update.ColumnTypes ??= TypesOf(update.Values);
                update.KeyColumnTypes ??= TypesOf(update.KeyValues);
                break;
            case DeleteDataOperation delete:
                delete.KeyColumnTypes ??= TypesOf(delete.KeyValues);
                break;
        }

        base.Generate(operation, model, builder);
    }

    private string Quote(string name) => Dependencies.SqlGenerationHelper.DelimitIdentifier(name);

    /// <summary>
    /// For each column, the first non-null value in any row sets the type. Bool, integer types and
    /// enums give INTEGER, and double or float give REAL. Decimal, Guid, DateTime and string give
    /// TEXT. A column that is null in every row gets TEXT.
    /// </summary>
    private static string[] TypesOf(object?[,] values)
    {
        var types = new string[values.GetLength(1)];
        for (var column = 0; column < types.Length; column++)
        {
            // A null value leaves the slot null, so the loop moves on to the next row.
            for (var row = 0; row < values.GetLength(0) && types[column] == null; row++)
            {
                types[column] = values[row, column] switch
                {
                    null => null!,
                    bool or byte or short or int or long or Enum => "INTEGER",
                    double or float => "REAL",
                    _ => "TEXT"
                };
            }

            types[column] ??= "TEXT";
        }

        return types;
    }
}
