/*
 * Adds a nullable text column LoginUserName to the CashierTransactions table when the migration is
 * applied, and drops it when it is reverted, so Up and Down undo each other.
 */
#nullable enable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

namespace Prirerix.PCClient.Migrations
{
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20241017154530_CashierTransactionUserName")]
    public partial class CashierTransactionUserName : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Being nullable, the column needs no default, and existing rows get NULL.
            migrationBuilder.AddColumn<string>(
                name: "LoginUserName",
                table: "CashierTransactions",
                type: "TEXT",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting deletes any user names stored in this column.
            migrationBuilder.DropColumn(
                name: "LoginUserName",
                table: "CashierTransactions");
        }
    }
}
