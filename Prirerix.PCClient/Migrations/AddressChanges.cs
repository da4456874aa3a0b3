/*
 * Schema migration adding three nullable TEXT columns: StreetNumber on LocalOrders, and
 * CompanyLegalForm and StreetNumber on Addresses. Down drops exactly these three columns, undoing
 * Up.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations;

[DbContext(typeof(PcClientDbContext))]
[Migration("20260630094920_AddressChanges")]
public partial class AddressChanges : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable, so existing rows stay valid without a default; they hold null until written.
        migrationBuilder.AddColumn<string>(
            name: "StreetNumber",
            table: "LocalOrders",
            type: "TEXT",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "CompanyLegalForm",
            table: "Addresses",
            type: "TEXT",
            nullable: true);

        // Separate from the LocalOrders column of the same name; each table gets its own.
        migrationBuilder.AddColumn<string>(
            name: "StreetNumber",
            table: "Addresses",
            type: "TEXT",
            nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping these columns discards any values already stored in them.
        migrationBuilder.DropColumn(
            name: "StreetNumber",
            table: "LocalOrders");

        migrationBuilder.DropColumn(
            name: "CompanyLegalForm",
            table: "Addresses");

        migrationBuilder.DropColumn(
            name: "StreetNumber",
            table: "Addresses");
    }
}
