using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped so that each one goes before any table it references. Moving a
            // referenced table above a table that still points at it can make the drop fail on a
            // foreign key while the referencing table exists. This first block drops tables that
            // nothing later in this list depends on.
            migrationBuilder.DropTable(
                name: "BadgeSettings");

            migrationBuilder.DropTable(
                name: "CashierTransactions");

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
                name: "OrganizerCancelledTickets");

            migrationBuilder.DropTable(
                name: "PosChargeItems");

            migrationBuilder.DropTable(
                name: "PromotionTicketTypes");

            migrationBuilder.DropTable(
                name: "ScanLogs");

            migrationBuilder.DropTable(
                name: "SeatMapShapeZones");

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

            // From here on, each table is dropped only after the tables that reference it are
            // already gone. Keep new drops below every table that points at them.
            migrationBuilder.DropTable(
                name: "EventGroups");

            migrationBuilder.DropTable(
                name: "Locations");

            migrationBuilder.DropTable(
                name: "LocalTickets");

            // Tickets comes after LocalTickets and the earlier ticket-related tables so that no
            // remaining table still references it.
            migrationBuilder.DropTable(
                name: "Tickets");

            migrationBuilder.DropTable(
                name: "SeatMapShapes");

            migrationBuilder.DropTable(
                name: "PointsOfSale");

            migrationBuilder.DropTable(
                name: "TimeSlotDefinitions");

            migrationBuilder.DropTable(
                name: "LocalOrders");

            migrationBuilder.DropTable(
                name: "PromotionCodes");

            migrationBuilder.DropTable(
                name: "Occupancies");

            // Orders comes after LocalOrders and Tickets for the same reason.
            migrationBuilder.DropTable(
                name: "Orders");

            migrationBuilder.DropTable(
                name: "Promotions");

            migrationBuilder.DropTable(
                name: "Seats");

            migrationBuilder.DropTable(
                name: "TicketTypes");

            migrationBuilder.DropTable(
                name: "Zones");

            // Events stays late because many of the tables dropped above are keyed by event.
            migrationBuilder.DropTable(
                name: "Events");

            migrationBuilder.DropTable(
                name: "SeatMaps");

            migrationBuilder.DropTable(
                name: "Organizers");

            // Addresses is dropped last. Any table that may reference it has already been removed
            // above.
            migrationBuilder.DropTable(
                name: "Addresses");
        }
    }
}
