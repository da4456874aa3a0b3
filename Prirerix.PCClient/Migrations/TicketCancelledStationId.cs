/*
 * Adds a nullable text column named OrganizerCancelledStationId to both the Tickets and
 * LocalTickets tables, and Down drops it from both again, so the two tables keep matching shapes.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20241028140949_TicketCancelledStationId")]
    public partial class TicketCancelledStationId : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in the table get NULL and no default value is needed.
            migrationBuilder.AddColumn<string>(
                name: "OrganizerCancelledStationId",
                table: "Tickets",
                type: "TEXT",
                nullable: true);

            // The same column goes on LocalTickets so that both ticket tables carry the field.
            migrationBuilder.AddColumn<string>(
                name: "OrganizerCancelledStationId",
                table: "LocalTickets",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any station ids stored in it since Up ran.
            migrationBuilder.DropColumn(
                name: "OrganizerCancelledStationId",
                table: "Tickets");

            migrationBuilder.DropColumn(
                name: "OrganizerCancelledStationId",
                table: "LocalTickets");
        }
    }
}
