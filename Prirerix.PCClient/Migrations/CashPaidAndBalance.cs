/*
 * Adds two nullable decimal columns, CashBalance and CashPaid, to the LocalOrders table; Down
 * drops both again.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20240925100735_CashPaidAndBalance")]
    /// <inheritdoc />
    public partial class CashPaidAndBalance : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing LocalOrders rows need no default value and read back as null.
            migrationBuilder.AddColumn<decimal>(
                name: "CashBalance",
                table: "LocalOrders",
                type: "TEXT",
                nullable: true);

            // Same shape as CashBalance: decimal values are held in a TEXT-typed column.
            migrationBuilder.AddColumn<decimal>(
                name: "CashPaid",
                table: "LocalOrders",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up, and dropping the column discards any stored balances.
            migrationBuilder.DropColumn(
                name: "CashBalance",
                table: "LocalOrders");

            // Dropping CashPaid also loses its data, so rolling back does not preserve paid
            // amounts.
            migrationBuilder.DropColumn(
                name: "CashPaid",
                table: "LocalOrders");
        }
    }
}
