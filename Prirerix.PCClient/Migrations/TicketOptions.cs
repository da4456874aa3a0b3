/*
 * Extends the Tickets and LocalTickets tables with four optional text columns, Option21 through
 * Option24, and removes them again on rollback. EF Core runs Up when the database is migrated
 * forward past this migration and Down when it is reverted below it. The DbContext attribute ties
 * the migration to PcClientDbContext's migration history.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20250901124154_TicketOptions")]
    public partial class TicketOptions : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each new column is nullable, so existing rows need no default value. After the
            // upgrade they simply hold null in every added column.
            migrationBuilder.AddColumn<string>(
                name: "Option21",
                table: "Tickets",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Option22",
                table: "Tickets",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Option23",
                table: "Tickets",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Option24",
                table: "Tickets",
                type: "TEXT",
                nullable: true);

            // LocalTickets receives the same four columns with the same TEXT type and nullability,
            // so both tables carry matching option columns.
            migrationBuilder.AddColumn<string>(
                name: "Option21",
                table: "LocalTickets",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Option22",
                table: "LocalTickets",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Option23",
                table: "LocalTickets",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Option24",
                table: "LocalTickets",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops exactly the eight columns Up created, leaving the rest of both tables
            // untouched. Any values already stored in these columns are lost when the migration is
            // reverted.
            migrationBuilder.DropColumn(
                name: "Option21",
                table: "Tickets");

            migrationBuilder.DropColumn(
                name: "Option22",
                table: "Tickets");

            migrationBuilder.DropColumn(
                name: "Option23",
                table: "Tickets");

            migrationBuilder.DropColumn(
                name: "Option24",
                table: "Tickets");

            migrationBuilder.DropColumn(
                name: "Option21",
                table: "LocalTickets");

            migrationBuilder.DropColumn(
                name: "Option22",
                table: "LocalTickets");

            migrationBuilder.DropColumn(
                name: "Option23",
                table: "LocalTickets");

            migrationBuilder.DropColumn(
                name: "Option24",
                table: "LocalTickets");
        }
    }
}
