/*
 * Widens the nullable SequenceNumber column of the Lots table from int to long as an Entity
 * Framework Core migration step.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20260121100249_ChangeSequenceNumberTypeFromIntToLongInLot")]
    public partial class ChangeSequenceNumberTypeFromIntToLongInLot : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Existing int values fit in a long, so the values survive the change, and with
            // nullable and oldNullable both true the column's null rule stays the same.
            migrationBuilder.AlterColumn<long>(name: "SequenceNumber", table: "Lots", nullable: true, oldClrType: typeof(int), oldNullable: true);
        }
    }
}
