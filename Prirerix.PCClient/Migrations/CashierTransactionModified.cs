/*
 * Adds two nullable decimal columns, CashBalance and TotalVouchersAmount, to the
 * CashierTransaction table; Down removes the same two columns to undo it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20241016105149_CashierTransactionModified")]
    public partial class CashierTransactionModified : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in the table get no value and need no default; the decimal
            // is kept in a TEXT column.
            migrationBuilder.AddColumn<decimal>(
                name: "CashBalance",
                table: "CashierTransaction",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "TotalVouchersAmount",
                table: "CashierTransaction",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any cash balances already saved in it.
            migrationBuilder.DropColumn(
                name: "CashBalance",
                table: "CashierTransaction");

            // Names the same table and column as the matching AddColumn in Up, so a rollback
            // removes exactly what Up added.
            migrationBuilder.DropColumn(
                name: "TotalVouchersAmount",
                table: "CashierTransaction");
        }
    }
}
