/*
 * Removes the alternate key on PromotionCodes.Code, together with the LocalTickets foreign key and
 * index that point at it, and then lets Code be null. Down rebuilds these in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Prirerix.PCClient.Repositories.DbContext.PcClientDbContext))]
    [Migration("20260625092500_RemovePromotionCodeKey")]
    public partial class RemovePromotionCodeKey : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign key references AK_PromotionCodes_Code as its principal key, so it has to
            // go before that constraint can be dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_LocalTickets_PromotionCodes_GeneratedPromotionCodeCode",
                table: "LocalTickets");

            // Code can only be made nullable once this constraint no longer holds it as a key.
            migrationBuilder.DropUniqueConstraint(
                name: "AK_PromotionCodes_Code",
                table: "PromotionCodes");

            migrationBuilder.DropIndex(
                name: "IX_LocalTickets_GeneratedPromotionCodeCode",
                table: "LocalTickets");

            // Runs last, after every object that depended on Code as a key has been removed.
            migrationBuilder.AlterColumn<string>(
                name: "Code",
                table: "PromotionCodes",
                type: "TEXT",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "TEXT");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Code must be non-null again before it can serve as an alternate key. The default
            // fills the column for the change.
            migrationBuilder.AlterColumn<string>(
                name: "Code",
                table: "PromotionCodes",
                type: "TEXT",
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldNullable: true);

            // Restored before the foreign key, which needs this key as its principal column.
            migrationBuilder.AddUniqueConstraint(
                name: "AK_PromotionCodes_Code",
                table: "PromotionCodes",
                column: "Code");

            migrationBuilder.CreateIndex(
                name: "IX_LocalTickets_GeneratedPromotionCodeCode",
                table: "LocalTickets",
                column: "GeneratedPromotionCodeCode");

            // Added last, once both the principal key and its supporting index exist.
            migrationBuilder.AddForeignKey(
                name: "FK_LocalTickets_PromotionCodes_GeneratedPromotionCodeCode",
                table: "LocalTickets",
                column: "GeneratedPromotionCodeCode",
                principalTable: "PromotionCodes",
                principalColumn: "Code");
        }
    }
}
