namespace Migrations.Sqlite.Data.Migrations
{
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Microsoft.EntityFrameworkCore.Migrations;
	using Shared.Data.DbContexts;

	/// <summary>
	/// Represents an EF Core migration that adds the "Code" property to the Driver entity.
	/// </summary>
	[DbContext(typeof(AppDbContext))]
	[Migration( "20251107111010_AddCodeToDriver" )]
	public partial class AddCodeToDriver : Migration
	{
	    /// <inheritdoc />
	    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
	    {
         // Existing drivers get an empty Code to satisfy NOT NULL. Until codes are filled in, all
         // of those drivers share the same value.
         migrationBuilder.AddColumn<string>(name: "Code", table: "Drivers", nullable: false, defaultValue: "");
	    }
	}
}
