/*
 * Schema migration on the TicketTypes table that swaps the nullable text column SenderEmail for a
 * non-null boolean ManualCheck, while Down undoes the swap in reverse order.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20251222135410_TypeTypeScanSettings")]
    public partial class TypeTypeScanSettings : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping SenderEmail discards its stored values, and Down cannot bring them back.
            migrationBuilder.DropColumn(
                name: "SenderEmail",
                table: "TicketTypes");

            // The false default fills existing rows, which a non-null column needs; the bool is
            // stored in an INTEGER column.
            migrationBuilder.AddColumn<bool>(
                name: "ManualCheck",
                table: "TicketTypes",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ManualCheck",
                table: "TicketTypes");

            // Re-added as nullable, so every existing row gets null here rather than its earlier
            // value.
            migrationBuilder.AddColumn<string>(
                name: "SenderEmail",
                table: "TicketTypes",
                type: "TEXT",
                nullable: true);
        }
    }
}
