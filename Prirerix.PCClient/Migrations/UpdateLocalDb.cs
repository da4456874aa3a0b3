/*
 * Reverts an Entity Framework Core migration by dropping 43 tables from the local database, which
 * deletes every row they hold. EF Core calls Down when the database is moved back to an earlier
 * migration, such as with dotnet ef database update naming an older migration. Each DropTable call
 * adds one operation, and the operations run in the order written. Tables whose names point to
 * links, settings or details come first, and broadly shared ones such as Events, Organizers,
 * SeatMaps and Addresses come last.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    public partial class UpdateLocalDb : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The order of these calls is the order of execution. A table holding a foreign key
            // must be dropped before the table it references, because a database that enforces
            // that key rejects the drop. Any table added here should go above every table it
            // points to.
            migrationBuilder.DropTable(
                name: "BadgeSettings");

            migrationBuilder.DropTable(
                name: "Countries");

            migrationBuilder.DropTable(
                name: "CountryVatRates");

            migrationBuilder.DropTable(
                name: "CurrencyConversions");

            migrationBuilder.DropTable(
                name: "DeliveryPaymentFees");

            migrationBuilder.DropTable(
                name: "EventByPointOfSales");

            migrationBuilder.DropTable(
                name: "EventCalculationDefinitions");

            migrationBuilder.DropTable(
                name: "EventGroupEvents");

            migrationBuilder.DropTable(
                name: "EventInfos");

            migrationBuilder.DropTable(
                name: "LocationInfos");

            migrationBuilder.DropTable(
                name: "LoginUserPCClientSettings");

            migrationBuilder.DropTable(
                name: "LoginUsers");

            migrationBuilder.DropTable(
                name: "OrganizerByPointOfSales");

            migrationBuilder.DropTable(
                name: "PosChargeItems");

            migrationBuilder.DropTable(
                name: "PromotionTicketTypes");

            migrationBuilder.DropTable(
                name: "ScanLogs");

            migrationBuilder.DropTable(
                name: "SeatTicketTypes");

            migrationBuilder.DropTable(
                name: "TicketTypeByPointOfSales");

            migrationBuilder.DropTable(
                name: "TicketTypeInfos");

            migrationBuilder.DropTable(
                name: "TimeSlotAvailabilityOverrides");

            migrationBuilder.DropTable(
                name: "TimeSlotDefinitionEvents");

            migrationBuilder.DropTable(
                name: "TimeSlotDefinitionTicketTypes");

            migrationBuilder.DropTable(
                name: "UnlockedPromotionTicketTypes");

            migrationBuilder.DropTable(
                name: "UserSettings");

            migrationBuilder.DropTable(
                name: "ZoneEvents");

            // EventGroups comes only after EventGroupEvents, so any key from that table to this
            // one is already gone when this drop runs.
            migrationBuilder.DropTable(
                name: "EventGroups");

            migrationBuilder.DropTable(
                name: "Locations");

            migrationBuilder.DropTable(
                name: "LocalTickets");

            migrationBuilder.DropTable(
                name: "Tickets");

            migrationBuilder.DropTable(
                name: "PointsOfSale");

            migrationBuilder.DropTable(
                name: "TimeSlotDefinitions");

            migrationBuilder.DropTable(
                name: "LocalOrders");

            migrationBuilder.DropTable(
                name: "Occupancies");

            migrationBuilder.DropTable(
                name: "Orders");

            migrationBuilder.DropTable(
                name: "PromotionCodes");

            migrationBuilder.DropTable(
                name: "Seats");

            migrationBuilder.DropTable(
                name: "Promotions");

            migrationBuilder.DropTable(
                name: "Zones");

            migrationBuilder.DropTable(
                name: "TicketTypes");

            // Events follows every Event-named and join table above, such as EventInfos,
            // EventByPointOfSales and ZoneEvents, so none of them can still reference it.
            migrationBuilder.DropTable(
                name: "Events");

            migrationBuilder.DropTable(
                name: "Organizers");

            migrationBuilder.DropTable(
                name: "SeatMaps");

            // Addresses is dropped last. If Organizers, Locations or any other table references
            // it, moving this call earlier would fail on a database that enforces that key.
            migrationBuilder.DropTable(
                name: "Addresses");
        }
    }
}
