/*
 * Applies an EF Core schema change: Up removes the EmailTemplate column from Events and adds an
 * EntryStatusId integer column to ScanLogs, and Down reverses both steps in the opposite order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Prirerix.PCClient.Repositories.DbContext.PcClientDbContext))]
    [Migration("20251001120847_EntryStatusAddedToScalLog")]
    public partial class EntryStatusAddedToScalLog : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "EmailTemplate",
                table: "Events");

            // Nullable, so existing ScanLogs rows receive NULL here and need no default value.
            migrationBuilder.AddColumn<int>(
                name: "EntryStatusId",
                table: "ScanLogs",
                type: "INTEGER",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "EntryStatusId",
                table: "ScanLogs");

            // The column comes back empty: values removed by Up are not restored here.
            migrationBuilder.AddColumn<string>(
                name: "EmailTemplate",
                table: "Events",
                type: "TEXT",
                nullable: true);
        }
    }
}
