/*
 * Migrates the PC client database schema. Up renames the lowercase address column to Address on
 * the user and station local-settings tables, then adds a nullable TEXT Address column to the user
 * table. Down undoes these steps in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Repositories.DbContext.PcClientDbContext))]
    [Migration("20260630094920_AddressChanges")]
    public partial class AddressChanges : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renames only the column; its type and data are untouched.
            migrationBuilder.RenameColumn(
                name: "address",
                table: "UserLocalSettings",
                newName: "Address");

            migrationBuilder.RenameColumn(
                name: "address",
                table: "StationLocalSettings",
                newName: "Address");

            // Nullable, so existing rows need no default value and are left holding null.
            migrationBuilder.AddColumn<string>(
                name: "Address",
                table: "UserLocalSettings",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down runs Up's steps backwards, so the added column is dropped before the renames
            // are undone.
            migrationBuilder.DropColumn(
                name: "Address",
                table: "UserLocalSettings");

            migrationBuilder.RenameColumn(
                name: "Address",
                table: "UserLocalSettings",
                newName: "address");

            // Restores the station table's original lowercase column name.
            migrationBuilder.RenameColumn(
                name: "Address",
                table: "StationLocalSettings",
                newName: "address");
        }
    }
}
