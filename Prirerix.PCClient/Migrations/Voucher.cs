/*
 * Adds voucher support to the schema: Up flags promotions as vouchers and gives Orders and
 * LocalOrders the same two optional voucher columns, while Down drops exactly these five columns,
 * losing any values stored in them.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    public partial class Voucher : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so a default is needed: every existing promotion row
            // gets false and none becomes a voucher.
            migrationBuilder.AddColumn<bool>(
                name: "IsVoucher",
                table: "Promotions",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // The decimal amount is stored in a TEXT column, and it is nullable so existing orders
            // and orders without a voucher hold no value.
            migrationBuilder.AddColumn<decimal>(
                name: "VoucherAmount",
                table: "Orders",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<long>(
                name: "VoucherDetailId",
                table: "Orders",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "VoucherAmount",
                table: "LocalOrders",
                type: "TEXT",
                nullable: true);

            // LocalOrders gets the same two columns as Orders, so both tables carry matching
            // voucher fields.
            migrationBuilder.AddColumn<long>(
                name: "VoucherDetailId",
                table: "LocalOrders",
                type: "INTEGER",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The columns are dropped in the same order they were added in Up.
            migrationBuilder.DropColumn(
                name: "IsVoucher",
                table: "Promotions");

            migrationBuilder.DropColumn(
                name: "VoucherAmount",
                table: "Orders");

            migrationBuilder.DropColumn(
                name: "VoucherDetailId",
                table: "Orders");

            migrationBuilder.DropColumn(
                name: "VoucherAmount",
                table: "LocalOrders");

            migrationBuilder.DropColumn(
                name: "VoucherDetailId",
                table: "LocalOrders");
        }
    }
}
