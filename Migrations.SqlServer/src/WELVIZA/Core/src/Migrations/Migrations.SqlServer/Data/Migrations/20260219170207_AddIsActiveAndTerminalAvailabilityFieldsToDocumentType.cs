using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

/// <inheritdoc />
public partial class AddIsActiveAndTerminalAvailabilityFieldsToDocumentType : Migration
{
}
