/*
 * Adds a nullable integer column MaxNumberOfTicketsPerEvent to the Promotions table when applied;
 * Entity Framework Core runs Up to apply it and Down to revert it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    public partial class UpdatedDb14092024 : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Being nullable, existing Promotions rows get no value here and need no default.
            migrationBuilder.AddColumn<int>(
                name: "MaxNumberOfTicketsPerEvent",
                table: "Promotions",
                type: "INTEGER",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting discards any values stored in this column.
            migrationBuilder.DropColumn(
                name: "MaxNumberOfTicketsPerEvent",
                table: "Promotions");
        }
    }
}
