namespace Migrations.Sqlite.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;

    /// <inheritdoc />
    public partial class AddDeliveryCustomerAddressIdToDocument : Migration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddDeliveryCustomerAddressIdToDocument"/>.
        /// </summary>
        public AddDeliveryCustomerAddressIdToDocument()
        {
        }
    }
}
