using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251014071516_AddExpPalletLabelPrinterFieldsToTerminal")]
    public partial class AddExpPalletLabelPrinterFieldsToTerminal : Migration
    {
        public AddExpPalletLabelPrinterFieldsToTerminal()
        {
        }
    }
}
