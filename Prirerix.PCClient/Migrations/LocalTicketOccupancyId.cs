/*
 * Adds a nullable OccupancyId column to the LocalTickets table on upgrade and removes it on
 * downgrade, as an EF Core migration tied to PcClientDbContext.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20261214120000_LocalTicketOccupancyId")]
    public partial class LocalTicketOccupancyId : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so tickets already stored need no value; SQLite keeps the int as INTEGER.
            migrationBuilder.AddColumn<int>(
                name: "OccupancyId",
                table: "LocalTickets",
                type: "INTEGER",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored id.
            migrationBuilder.DropColumn(
                name: "OccupancyId",
                table: "LocalTickets");
        }
    }
}
