/*
 * Adds three organizer-cancellation columns to the Tickets and LocalTickets tables so both carry
 * the same fields, and Down removes all six columns again. Up and Down must stay in step: any
 * column added in Up needs a matching DropColumn in Down, or rolling back leaves stray columns
 * behind.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20240911152200_CancelledbyOrganizer")]
    public partial class CancelledbyOrganizer : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The flag is non-nullable, so the false default is what fills rows that already exist
            // when the column is added; without a default, adding a NOT NULL column to populated
            // tables would fail.
            migrationBuilder.AddColumn<bool>(
                name: "IsCancelledByOrganizer",
                table: "Tickets",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // The DateTime is stored as TEXT and left nullable, so existing tickets simply have no
            // cancellation date.
            migrationBuilder.AddColumn<DateTime>(
                name: "OrganizerCancelledDate",
                table: "Tickets",
                type: "TEXT",
                nullable: true);

            // Nullable because rows already present, and tickets never cancelled, have no
            // cancelling user.
            migrationBuilder.AddColumn<int>(
                name: "OrganizerCancelledUserId",
                table: "Tickets",
                type: "INTEGER",
                nullable: true);

            // Repeats the same three columns with identical types and defaults on LocalTickets, so
            // the two tables keep matching shapes.
            migrationBuilder.AddColumn<bool>(
                name: "IsCancelledByOrganizer",
                table: "LocalTickets",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<DateTime>(
                name: "OrganizerCancelledDate",
                table: "LocalTickets",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "OrganizerCancelledUserId",
                table: "LocalTickets",
                type: "INTEGER",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The six drops are independent of each other, so their order does not matter.
            migrationBuilder.DropColumn(
                name: "IsCancelledByOrganizer",
                table: "Tickets");

            migrationBuilder.DropColumn(
                name: "OrganizerCancelledDate",
                table: "Tickets");

            migrationBuilder.DropColumn(
                name: "OrganizerCancelledUserId",
                table: "Tickets");

            migrationBuilder.DropColumn(
                name: "IsCancelledByOrganizer",
                table: "LocalTickets");

            migrationBuilder.DropColumn(
                name: "OrganizerCancelledDate",
                table: "LocalTickets");

            migrationBuilder.DropColumn(
                name: "OrganizerCancelledUserId",
                table: "LocalTickets");
        }
    }
}
