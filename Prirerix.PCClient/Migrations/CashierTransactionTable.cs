/*
 * Renames the CashierTransaction table to CashierTransactions and gives its primary key on Id the
 * matching name; Down undoes both steps in the same order.
 */
#nullable disable

namespace Prirerix.PCClient.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Prirerix.PCClient.Repositories.DbContext;

    /// <inheritdoc />
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20241016142637_CashierTransactionTable")]
    public partial class CashierTransactionTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key is removed before the rename so it can be re-created under the new table's
            // name.
            migrationBuilder.DropPrimaryKey(
                name: "PK_CashierTransaction",
                table: "CashierTransaction");

            migrationBuilder.RenameTable(
                name: "CashierTransaction",
                newName: "CashierTransactions");

            // This must follow the rename, since it targets the new table name; the key stays on
            // the same Id column.
            migrationBuilder.AddPrimaryKey(
                name: "PK_CashierTransactions",
                table: "CashierTransactions",
                column: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up: drop the plural-named key, rename back, then re-add the
            // singular-named key.
            migrationBuilder.DropPrimaryKey(
                name: "PK_CashierTransactions",
                table: "CashierTransactions");

            migrationBuilder.RenameTable(
                name: "CashierTransactions",
                newName: "CashierTransaction");

            // This must follow the rename back, or the table "CashierTransaction" would not yet
            // exist.
            migrationBuilder.AddPrimaryKey(
                name: "PK_CashierTransaction",
                table: "CashierTransaction",
                column: "Id");
        }
    }
}
