/*
 * Schema migration for PcClientDbContext that adds an optional integer SequenceNumber column to
 * CashierTransactions when applied and removes it again when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Prirerix.PCClient.Repositories.DbContext.PcClientDbContext))]
    [Migration("20241028105121_CashierTransactionNumber")]
    public partial class CashierTransactionNumber : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so rows already in the table need no default value and simply hold null
            // until a number is written.
            migrationBuilder.AddColumn<int>(
                name: "SequenceNumber",
                table: "CashierTransactions",
                type: "INTEGER",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up exactly, and any sequence numbers stored in this column are lost.
            migrationBuilder.DropColumn(
                name: "SequenceNumber",
                table: "CashierTransactions");
        }
    }
}
