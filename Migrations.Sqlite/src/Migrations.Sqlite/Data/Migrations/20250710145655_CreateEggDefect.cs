/*
 * Entity Framework Core migration that builds the EggDefects table and seeds it with two defect
 * rows. Up first creates the table, then inserts the seed rows into it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250710145655_CreateEggDefect")]
    public partial class CreateEggDefect : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Id, the timestamps and IsDeleted are non-nullable and need a value on every insert,
            // while Code, Name and both user-id columns accept null.
            migrationBuilder.CreateTable(name: "EggDefects", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Code = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // Id is the primary key, so every seeded Guid must be distinct or the insert
                    // fails.
                    table.PrimaryKey("PK_EggDefects", x => x.Id);
                });
            // This runs after CreateTable because the table must exist first. CreatedByUserId and
            // UpdatedByUserId are left out of the column list, so both seed rows store null there.
            migrationBuilder.InsertData(table: "EggDefects", columns: ["Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted"], values: new object[,]
                {
                    { new Guid("e1db501f-b7e3-4808-924c-8096d470dbae"), "dirty", "Sujo", DateTime.MinValue, DateTime.MinValue, false },
                    { new Guid("80eff9a3-9edf-44f0-9951-5e8c4b2ed277"), "cracked", "Fissurado", DateTime.MinValue, DateTime.MinValue, false }
                });
        }

        /// <summary>
        /// Only calls the base Migration constructor.
        /// </summary>
        public CreateEggDefect() : base()
        {
        }
    }
}
