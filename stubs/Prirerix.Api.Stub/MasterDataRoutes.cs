// Stand-in for the ticketing platform's web API, for local runs and tests: master data the PC client
// syncs (organizers, addresses, events, ticket types, points of sale, reference data, promotions, seat
// maps, time slots) and the badge settings it edits.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using static Prirerix.Api.Stub.H;

namespace Prirerix.Api.Stub
{
    static class MasterDataRoutes
    {
        public static void Map(WebApplication app, Store s)
        {
            var sales = new Sales(s);
            IResult One(string collection, int id) => s.Find(collection, id) is { } o ? J(o) : Results.NotFound();
            IEnumerable<JObject> Of(string collection, string field, int id) => s[collection].Where(o => I(o[field]) == id).OrderBy(o => (long)o["Id"]);
            JObject List(string name, IEnumerable<JObject> items) => new() { [name] = new JArray(items) };

            // Organizers and addresses
            app.MapGet("/Organizer/{id:int}", (int id) =>
                s.Find("Organizers", id) is { } o ? J(Merge(new JObject { ["OrganizerId"] = id }, o)) : Results.NotFound());
            app.MapGet("/Address/{id:int}", (int id) => One("Addresses", id));

            // Events, infos, ticket types, event groups, locations
            IEnumerable<JObject> Events(HttpContext c)
            {
                var filter = Qs(c, "filterText");
                DateTime? from = Qd(c, "fromDate"), to = Qd(c, "toDate");
                return s["Events"].By("OrganizerId", Q(c, "organizerId"))
                    .Where(e => string.IsNullOrEmpty(filter) || Of("EventInfos", "EventId", (int)e["Id"]).Any(i => ((string)i["Name"] ?? "").Contains(filter, StringComparison.OrdinalIgnoreCase)))
                    .Where(e => (from == null || D(e["End"]) >= from) && (to == null || D(e["Start"]) <= to));
            }
            app.MapGet("/Events/Count", (HttpContext c) => J(Events(c).Count()));
            app.MapGet("/Events", (HttpContext c) =>
            {
                var sorted = Events(c).OrderBy(e => D(e["Start"])).ThenBy(e => (int)e["Id"]).ToList();
                if (Qb(c, "isOrderByDescending") == true)
                    sorted.Reverse();
                return J(List("Events", sorted.Page(Q(c, "numberToSkip"), Q(c, "numberToTake"))));
            });
            app.MapGet("/Event/{id:int}/Infos", (int id) => J(List("EventInfos", Of("EventInfos", "EventId", id))));
            app.MapGet("/Event/{id:int}/TicketTypes", (int id) => J(List("TicketTypes", Of("TicketTypes", "EventId", id))));
            app.MapGet("/TicketType/{id:int}/Infos", (int id) => J(List("TicketTypeInfos", Of("TicketTypeInfos", "TicketTypeId", id))));
            app.MapGet("/EventGroups/Count", (HttpContext c) => J(s["EventGroups"].By("OrganizerId", Q(c, "organizerId")).Count()));
            app.MapGet("/EventGroups", (HttpContext c) =>
                J(s["EventGroups"].By("OrganizerId", Q(c, "organizerId")).OrderBy(g => (int)g["Id"]).Page(Q(c, "numberToSkip"), Q(c, "numberToTake"))));
            app.MapGet("/EventGroup/Events", (HttpContext c) =>
            {
                if (s.Find("EventGroups", Q(c, "eventGroupId")) is not { } group)
                    return Results.NotFound();
                var languageId = I(s["Languages"].FirstOrDefault(l => (string)l["Code"] == Qs(c, "languageCode"))?["Id"]);
                var events = group["EventIds"].Select(id => s.Find("Events", (int)id)).Where(e => e != null).OrderBy(e => (int)e["Id"]).Page(Q(c, "numberToSkip"), Q(c, "numberToTake"))
                    .Select(e =>
                    {
                        var infos = Of("EventInfos", "EventId", (int)e["Id"]).ToList();
                        var info = infos.FirstOrDefault(i => I(i["LanguageId"]) == languageId) ?? infos.FirstOrDefault();
                        return new JObject { ["Id"] = e["Id"], ["Name"] = info?["Name"], ["Start"] = e["Start"], ["End"] = e["End"], ["CanBeRemovedFromEventGroup"] = true };
                    });
                return J(List("Events", events));
            });
            app.MapGet("/Location/{id:int}", (int id) => One("Locations", id));
            app.MapGet("/Location/{id:int}/Infos", (int id) => J(List("LocationInfos", Of("LocationInfos", "LocationId", id))));

            // Points of sale, charges, reference data, fees
            app.MapGet("/PointOfSale/{id:int}", (int id) => One("PointsOfSale", id));
            app.MapGet("/PointOfSale/{id:int}/Address", (int id) =>
                s.Find("Addresses", I(s.Find("PointsOfSale", id)?["AddressId"])) is { } a ? J(a) : Results.NotFound());
            app.MapGet("/PosChargeItems/{groupId:int}", (int groupId) => J(List("PosChargeItems", Of("PosChargeItems", "PosChargeGroupId", groupId))));
            app.MapGet("/Organizer/{id:int}/PointsOfSale", (int id) => J(Of("PointsOfSale", "OrganizerId", id).Select(p => (int)p["Id"])));
            IEnumerable<JObject> TicketTypePos(int eventId) =>
                s["TicketTypePointsOfSale"].Where(p => sales.EventOf(I(p["TicketTypeId"])) == eventId);
            app.MapGet("/Event/{id:int}/PointsOfSale", (int id) => J(TicketTypePos(id).Select(p => (int)p["PointOfSaleId"]).Distinct().OrderBy(p => p)));
            app.MapGet("/Event/{id:int}/TicketTypes/PointsOfSale", (int id) => J(new JObject { ["PosList"] = new JArray(TicketTypePos(id)) }));
            app.MapGet("/CountryVatRates", () => J(List("CountryVatRates", s["CountryVatRates"])));
            app.MapGet("/CurrencyConversions", () => J(List("CurrencyConversions", s["CurrencyConversions"])));
            // Here an empty id means "not set": the platform's defaults have neither organizer nor event.
            app.MapGet("/EventCalculationDefinitions", (HttpContext c) => J(List("EventCalculationDefinitions",
                s["EventCalculationDefinitions"].Where(d => I(d["OrganizerId"]) == Q(c, "OrganizerId") && I(d["EventId"]) == Q(c, "eventId"))
                    .OrderBy(d => (int)d["Id"]).Page(Q(c, "numberToSkip"), Q(c, "numberToTake")))));
            // Empty means any, 0 means "not set" (the platform's defaults), anything else must match.
            bool Match(JToken field, string query) => string.IsNullOrEmpty(query) || (query == "0" ? I(field) == null : field?.ToString() == query);
            IEnumerable<JObject> Fees(HttpContext c) => s["DeliveryPaymentFees"].Where(f => Match(f["OrganizerId"], Qs(c, "organizerId")) && Match(f["EventId"], Qs(c, "eventId"))
                && Match(f["DeliveryMethodId"], Qs(c, "ticketMediaId")) && Match(f["Currency"], Qs(c, "currency")) && Match(f["Country"], Qs(c, "countryCode")));
            app.MapGet("/DeliveryPaymentFees/Count", (HttpContext c) => J(Fees(c).Count()));
            app.MapGet("/DeliveryPaymentFees", (HttpContext c) => J(Fees(c).OrderBy(f => (int)f["Id"]).Page(Q(c, "numberToSkip"), Q(c, "numberToTake"))));

            // Promotions
            app.MapGet("/Organizer/{id:int}/Promotions/Count", (int id) => J(Of("Promotions", "OrganizerId", id).Count()));
            app.MapGet("/Organizer/{id:int}/Promotions", (int id, HttpContext c) => J(Of("Promotions", "OrganizerId", id).Page(Q(c, "numberToSkip"), Q(c, "numberToTake"))));
            app.MapGet("/Promotion/{id:int}", (int id) => s.Find("Promotions", id) is { } p
                ? J(Merge(new JObject(p), List("PromotionCodes", Of("PromotionCodes", "PromotionId", id)))) : Results.NotFound());

            // Seat maps, zones, seats, occupancies
            app.MapGet("/SeatMapShapes", () => J(s["SeatMapShapes"]));
            app.MapGet("/SeatMap/{id:int}/Zones", (int id) => J(List("Zones", Of("Zones", "SeatMapId", id))));
            app.MapGet("/Zone/{id:int}/Seats", (int id, HttpContext c) => J(List("Seats", Of("Seats", "ZoneId", id).Select(seat =>
                Merge(new JObject(seat), new JObject { ["SeatStatus"] = Q(c, "eventId") is int e ? sales.SeatStatus(e, (int)seat["Id"])?.Status ?? 1 : 1 })))));
            app.MapGet("/Zone/{id:int}/SeatMapShapes", (int id) => J(Of("SeatMapShapeZones", "ZoneId", id)));
            app.MapGet("/Zone/{zoneId:int}/Event/{eventId:int}", (int zoneId, int eventId) => J(List("ZoneEvents", Of("ZoneEvents", "ZoneId", zoneId).By("EventId", eventId))));
            app.MapGet("/Event/{id:int}/SeatOccupancies", (int id) => J(s["Seats"].Select(seat => (seat, status: sales.SeatStatus(id, (int)seat["Id"])))
                .Where(x => x.status != null).Select(x => new JObject
                {
                    ["SeatId"] = x.seat["Id"], ["SeatStatus"] = x.status.Value.Status,
                    ["UserSession"] = x.status.Value.Order["UserSession"], ["OrderId"] = x.status.Value.Order["Id"],
                })));
            app.MapGet("/Occupancy/{id:int}", (int id) => One("Occupancies", id));

            // Time slots: an event's definitions are those of the schedules of its event groups.
            IEnumerable<JObject> Definitions(int eventId) => s["TimeSlotDefinitions"].Where(d => s["TimeSlotSchedules"].Any(sc => I(sc["Id"]) == I(d["TimeSlotScheduleId"])
                && s.Find("EventGroups", I(sc["EventGroupId"]))?["EventIds"]?.Any(e => (int)e == eventId) == true));
            app.MapGet("/Event/{id:int}/TimeSlotDefinitions", (int id) => J(Definitions(id)));
            app.MapGet("/TimeSlotSchedule/{id:int}", (int id) => One("TimeSlotSchedules", id));
            app.MapGet("/TimeSlot/{eventId:int}/AvailabilityOverrides", (int eventId) => J(s["TimeSlotAvailabilityOverrides"].By("EventId", eventId)));
            app.MapGet("/Event/{id:int}/TimeSlotDefinitionTicketTypes", (int id) =>
                J(s["TimeSlotDefinitionTicketTypes"].Where(d => sales.EventOf(I(d["TicketTypeId"])) == id)));

            // Badge settings
            app.MapGet("/BadgeSettings/Count", (HttpContext c) => J(s["BadgeSettings"].By("OrganizerId", Q(c, "organizerId")).Count()));
            app.MapGet("/Organizer/{id:int}/BadgeSettings", (int id, HttpContext c) => J(Of("BadgeSettings", "OrganizerId", id).Page(Q(c, "numberToSkip"), Q(c, "numberToTake"))));
            app.MapPost("/Organizer/{id:int}/BadgeSettings", async (int id, HttpContext c) =>
                J((int)s.Add("BadgeSettings", new JObject { ["OrganizerId"] = id, ["BadgeDetails"] = await Body(c) })["Id"]));
            app.MapPut("/BadgeSettings/{id:int}", async (int id, HttpContext c) =>
            {
                if (s.Find("BadgeSettings", id) is not { } badge)
                    return Results.NotFound();
                badge["BadgeDetails"] = await Body(c);
                return J(true);
            });
            app.MapDelete("/BadgeSettings/{id:int}", (int id) => s["BadgeSettings"].Remove(s.Find("BadgeSettings", id)) ? J(true) : Results.NotFound());
        }
    }
}
