/*
 * Schema change for the two order tables: Up removes CashBalance from LocalOrders, renames
 * CashPaid to PaidMoney and adds a PaidMoney column to Orders, while Down reverses these steps in
 * reverse order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    public partial class PaidMoney : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CashBalance",
                table: "LocalOrders");

            // The rename keeps the existing LocalOrders payment values under the new column name.
            migrationBuilder.RenameColumn(
                name: "CashPaid",
                table: "LocalOrders",
                newName: "PaidMoney");

            // The column is nullable, so Orders rows that already exist get no value.
            migrationBuilder.AddColumn<decimal>(
                name: "PaidMoney",
                table: "Orders",
                type: "TEXT",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "PaidMoney",
                table: "Orders");

            migrationBuilder.RenameColumn(
                name: "PaidMoney",
                table: "LocalOrders",
                newName: "CashPaid");

            // The restored CashBalance comes back empty for every row, because its old values were
            // removed by Up.
            migrationBuilder.AddColumn<decimal>(
                name: "CashBalance",
                table: "LocalOrders",
                type: "TEXT",
                nullable: true);
        }
    }
}
