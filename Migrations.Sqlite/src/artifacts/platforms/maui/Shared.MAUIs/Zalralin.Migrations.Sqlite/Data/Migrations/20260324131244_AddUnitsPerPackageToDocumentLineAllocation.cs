namespace Migrations.Sqlite.Data.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
    using Shared.Data.DbContexts;

    public partial class AddUnitsPerPackageToDocumentLineAllocation : Migration
    {
    }
}
