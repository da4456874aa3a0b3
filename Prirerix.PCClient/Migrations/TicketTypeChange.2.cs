/*
 * Entity Framework Core migration that renames the Ticket table's TicketType column to PriceType
 * when applied, and renames it back when reverted.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;
#nullable disable

namespace Prirerix.PCClient.Migrations
{
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20231220091126_TicketTypeChange")]
    public partial class TicketTypeChange : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming the column rather than dropping and re-adding it keeps the values already
            // stored in it.
            migrationBuilder.RenameColumn(
                name: "TicketType",
                table: "Ticket",
                newName: "PriceType");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Exact inverse of Up, so rolling back restores the column name that the earlier model
            // snapshot expects.
            migrationBuilder.RenameColumn(
                name: "PriceType",
                table: "Ticket",
                newName: "TicketType");
        }
    }
}
