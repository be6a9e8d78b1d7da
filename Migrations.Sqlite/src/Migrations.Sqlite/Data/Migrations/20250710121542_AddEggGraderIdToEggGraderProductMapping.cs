/*
 * Links each egg-grader product mapping to an egg grader by adding a nullable EggGraderId column,
 * indexing it and tying it to EggGraders.Id. Down undoes these three steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250710121542_AddEggGraderIdToEggGraderProductMapping")]
    public partial class AddEggGraderIdToEggGraderProductMapping : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable and has no default, so rows that already exist keep null and
            // need no grader. The Guid is stored as TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "EggGraderId",
                table: "EggGraderProductMappings",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_EggGraderId",
                table: "EggGraderProductMappings",
                column: "EggGraderId");

            // With cascade delete, removing an EggGraders row also deletes every mapping that
            // points to it. Mappings with a null EggGraderId are not affected.
            migrationBuilder.AddForeignKey(
                name: "FK_EggGraderProductMappings_EggGraders_EggGraderId",
                table: "EggGraderProductMappings",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first and the index second because both depend on the
            // column, which is removed last.
            migrationBuilder.DropForeignKey(
                name: "FK_EggGraderProductMappings_EggGraders_EggGraderId",
                table: "EggGraderProductMappings");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductMappings_EggGraderId",
                table: "EggGraderProductMappings");

            migrationBuilder.DropColumn(
                name: "EggGraderId",
                table: "EggGraderProductMappings");
        }
    }
}
