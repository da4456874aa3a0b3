/*
 * Entity Framework Core migration that adds a nullable ModifiedDate column, stored as TEXT, to
 * both the Tickets and LocalTickets tables in Up, and drops both again in Down.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Prirerix.PCClient.Repositories.DbContext.PcClientDbContext))]
    [Migration("20241127091409_TicketModifiedDate")]
    public partial class TicketModifiedDate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows that already exist receive null instead of needing a default date.
            migrationBuilder.AddColumn<DateTime>(
                name: "ModifiedDate",
                table: "Tickets",
                type: "TEXT",
                nullable: true);

            // LocalTickets gets the same column definition as Tickets.
            migrationBuilder.AddColumn<DateTime>(
                name: "ModifiedDate",
                table: "LocalTickets",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any dates stored in these columns.
            migrationBuilder.DropColumn(
                name: "ModifiedDate",
                table: "Tickets");

            migrationBuilder.DropColumn(
                name: "ModifiedDate",
                table: "LocalTickets");
        }
    }
}
