/*
 * Adds two non-nullable boolean flag columns, SalutationMandatory and SalutationRequired, to the
 * TicketTypes table, and Down removes them again on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Prirerix.PCClient.Repositories.DbContext.PcClientDbContext))]
    [Migration("20240418122513_TicketTypeProperties")]
    public partial class TicketTypeProperties : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The bool is stored in an INTEGER column, and existing rows are filled with the
            // default false so the NOT NULL constraint holds for them.
            migrationBuilder.AddColumn<bool>(
                name: "SalutationMandatory",
                table: "TicketTypes",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // This has the same shape as the column above, so every existing ticket type starts
            // with both flags false.
            migrationBuilder.AddColumn<bool>(
                name: "SalutationRequired",
                table: "TicketTypes",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored in it since Up ran.
            migrationBuilder.DropColumn(
                name: "SalutationMandatory",
                table: "TicketTypes");

            // After this drop, TicketTypes has the same columns it had before this migration.
            migrationBuilder.DropColumn(
                name: "SalutationRequired",
                table: "TicketTypes");
        }
    }
}
