/*
 * Adds a non-nullable boolean CanReuse column to the TicketTypes table of PcClientDbContext, and
 * removes it again when the migration is rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20240418122513_TicketTypeProperties")]
    public partial class TicketTypeProperties : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows already in TicketTypes need a value for the non-nullable column, so each of
            // them gets false; the boolean is stored as INTEGER.
            migrationBuilder.AddColumn<bool>(
                name: "CanReuse",
                table: "TicketTypes",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored CanReuse value, so running Up again resets all
            // rows to false.
            migrationBuilder.DropColumn(
                name: "CanReuse",
                table: "TicketTypes");
        }
    }
}
