/*
 * EF Core schema migration that gives ticket types a required AllowExitScans flag in Up and
 * removes it again in Down.
 */
using Prirerix.PCClient.Repositories.DbContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20231220091126_TicketTypeChange")]
    public partial class TicketTypeChange : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so the false default fills every existing row; the bool
            // is stored in an INTEGER column.
            migrationBuilder.AddColumn<bool>(
                name: "AllowExitScans",
                table: "TicketTypes",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored AllowExitScans value.
            migrationBuilder.DropColumn(
                name: "AllowExitScans",
                table: "TicketTypes");
        }
    }
}
