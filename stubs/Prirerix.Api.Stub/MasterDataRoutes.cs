// Stand-in for the ticketing platform's web API, for local runs and tests: master data the PC client
// syncs (organizers, addresses, events, ticket types, points of sale, reference data, promotions, seat
// maps, time slots) and the badge settings it edits.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using static Prirerix.Api.Stub.StubHelpers;

namespace Prirerix.Api.Stub
{
    static class MasterDataRoutes
    {
        public static void Map(WebApplication app, Store s)
        {
            var sales = new Sales(s);
            IResult One(string collection, int id) => s.Find(collection, id) is { } o ? Json(o) : Results.NotFound();
            IEnumerable<JObject> Of(string collection, string field, int id) => s[collection].Where(o => ToInt(o[field]) == id).OrderBy(o => (long)o["Id"]);
            JObject List(string name, IEnumerable<JObject> items) => new() { [name] = new JArray(items) };

            // Organizers and addresses
            app.MapGet("/Organizer/{id:int}", (int id) =>
                s.Find("Organizers", id) is { } o ? Json(Merge(new JObject { ["OrganizerId"] = id }, o)) : Results.NotFound());
            app.MapGet("/Address/{id:int}", (int id) => One("Addresses", id));

            // Events, infos, ticket types, event groups, locations
            IEnumerable<JObject> Events(HttpContext c)
            {
                var filter = QueryText(c, "filterText");
                DateTime? from = QueryDate(c, "fromDate"), to = QueryDate(c, "toDate");
                return s["Events"].By("OrganizerId", QueryInt(c, "organizerId"))
                    .Where(e => string.IsNullOrEmpty(filter) || Of("EventInfos", "EventId", (int)e["Id"]).Any(i => ((string)i["Name"] ?? "").Contains(filter, StringComparison.OrdinalIgnoreCase)))
                    .Where(e => (from == null || ToDate(e["End"]) >= from) && (to == null || ToDate(e["Start"]) <= to));
            }
            app.MapGet("/Events/Count", (HttpContext c) => Json(Events(c).Count()));
            app.MapGet("/Events", (HttpContext c) =>
            {
                var sorted = Events(c).OrderBy(e => ToDate(e["Start"])).ThenBy(e => (int)e["Id"]).ToList();
                if (QueryBool(c, "isOrderByDescending") == true)
                    sorted.Reverse();
                return Json(List("Events", sorted.Page(QueryInt(c, "numberToSkip"), QueryInt(c, "numberToTake"))));
            });
            app.MapGet("/Event/{id:int}/Infos", (int id) => Json(List("EventInfos", Of("EventInfos", "EventId", id))));
            app.MapGet("/Event/{id:int}/TicketTypes", (int id) => Json(List("TicketTypes", Of("TicketTypes", "EventId", id))));
            app.MapGet("/TicketType/{id:int}/Infos", (int id) => Json(List("TicketTypeInfos", Of("TicketTypeInfos", "TicketTypeId", id))));
            app.MapGet("/EventGroups/Count", (HttpContext c) => Json(s["EventGroups"].By("OrganizerId", QueryInt(c, "organizerId")).Count()));
            app.MapGet("/EventGroups", (HttpContext c) =>
                Json(s["EventGroups"].By("OrganizerId", QueryInt(c, "organizerId")).OrderBy(g => (int)g["Id"]).Page(QueryInt(c, "numberToSkip"), QueryInt(c, "numberToTake"))));
            app.MapGet("/EventGroup/Events", (HttpContext c) =>
            {
                if (s.Find("EventGroups", QueryInt(c, "eventGroupId")) is not { } group)
                    return Results.NotFound();
                var languageId = ToInt(s["Languages"].FirstOrDefault(l => (string)l["Code"] == QueryText(c, "languageCode"))?["Id"]);
                var events = group["EventIds"].Select(id => s.Find("Events", (int)id)).Where(e => e != null).OrderBy(e => (int)e["Id"]).Page(QueryInt(c, "numberToSkip"), QueryInt(c, "numberToTake"))
                    .Select(e =>
                    {
                        var infos = Of("EventInfos", "EventId", (int)e["Id"]).ToList();
                        var info = infos.FirstOrDefault(i => ToInt(i["LanguageId"]) == languageId) ?? infos.FirstOrDefault();
                        return new JObject { ["Id"] = e["Id"], ["Name"] = info?["Name"], ["Start"] = e["Start"], ["End"] = e["End"], ["CanBeRemovedFromEventGroup"] = true };
                    });
                return Json(List("Events", events));
            });
            app.MapGet("/Location/{id:int}", (int id) => One("Locations", id));
            app.MapGet("/Location/{id:int}/Infos", (int id) => Json(List("LocationInfos", Of("LocationInfos", "LocationId", id))));

            // Points of sale, charges, reference data, fees
            app.MapGet("/PointOfSale/{id:int}", (int id) => One("PointsOfSale", id));
            app.MapGet("/PointOfSale/{id:int}/Address", (int id) =>
                s.Find("Addresses", ToInt(s.Find("PointsOfSale", id)?["AddressId"])) is { } a ? Json(a) : Results.NotFound());
            app.MapGet("/PosChargeItems/{groupId:int}", (int groupId) => Json(List("PosChargeItems", Of("PosChargeItems", "PosChargeGroupId", groupId))));
            app.MapGet("/Organizer/{id:int}/PointsOfSale", (int id) => Json(Of("PointsOfSale", "OrganizerId", id).Select(p => (int)p["Id"])));
            IEnumerable<JObject> TicketTypePos(int eventId) =>
                s["TicketTypePointsOfSale"].Where(p => sales.EventOf(ToInt(p["TicketTypeId"])) == eventId);
            app.MapGet("/Event/{id:int}/PointsOfSale", (int id) => Json(TicketTypePos(id).Select(p => (int)p["PointOfSaleId"]).Distinct().OrderBy(p => p)));
            app.MapGet("/Event/{id:int}/TicketTypes/PointsOfSale", (int id) => Json(new JObject { ["PosList"] = new JArray(TicketTypePos(id)) }));
            app.MapGet("/CountryVatRates", () => Json(List("CountryVatRates", s["CountryVatRates"])));
            app.MapGet("/CurrencyConversions", () => Json(List("CurrencyConversions", s["CurrencyConversions"])));
            // Here an empty id means "not set": the platform's defaults have neither organizer nor event.
            app.MapGet("/EventCalculationDefinitions", (HttpContext c) => Json(List("EventCalculationDefinitions",
                s["EventCalculationDefinitions"].Where(d => ToInt(d["OrganizerId"]) == QueryInt(c, "OrganizerId") && ToInt(d["EventId"]) == QueryInt(c, "eventId"))
                    .OrderBy(d => (int)d["Id"]).Page(QueryInt(c, "numberToSkip"), QueryInt(c, "numberToTake")))));
            // Empty means any, 0 means "not set" (the platform's defaults), anything else must match.
            bool Match(JToken field, string query) => string.IsNullOrEmpty(query) || (query == "0" ? ToInt(field) == null : field?.ToString() == query);
            IEnumerable<JObject> Fees(HttpContext c) => s["DeliveryPaymentFees"].Where(f => Match(f["OrganizerId"], QueryText(c, "organizerId")) && Match(f["EventId"], QueryText(c, "eventId"))
                && Match(f["DeliveryMethodId"], QueryText(c, "ticketMediaId")) && Match(f["Currency"], QueryText(c, "currency")) && Match(f["Country"], QueryText(c, "countryCode")));
            app.MapGet("/DeliveryPaymentFees/Count", (HttpContext c) => Json(Fees(c).Count()));
            app.MapGet("/DeliveryPaymentFees", (HttpContext c) => Json(Fees(c).OrderBy(f => (int)f["Id"]).Page(QueryInt(c, "numberToSkip"), QueryInt(c, "numberToTake"))));

            // Promotions
            app.MapGet("/Organizer/{id:int}/Promotions/Count", (int id) => Json(Of("Promotions", "OrganizerId", id).Count()));
            app.MapGet("/Organizer/{id:int}/Promotions", (int id, HttpContext c) => Json(Of("Promotions", "OrganizerId", id).Page(QueryInt(c, "numberToSkip"), QueryInt(c, "numberToTake"))));
            app.MapGet("/Promotion/{id:int}", (int id) => s.Find("Promotions", id) is { } p
                ? Json(Merge(new JObject(p), List("PromotionCodes", Of("PromotionCodes", "PromotionId", id)))) : Results.NotFound());

            // Seat maps, zones, seats, occupancies
            app.MapGet("/SeatMapShapes", () => Json(s["SeatMapShapes"]));
            app.MapGet("/SeatMap/{id:int}/Zones", (int id) => Json(List("Zones", Of("Zones", "SeatMapId", id))));
            app.MapGet("/Zone/{id:int}/Seats", (int id, HttpContext c) => Json(List("Seats", Of("Seats", "ZoneId", id).Select(seat =>
                Merge(new JObject(seat), new JObject { ["SeatStatus"] = QueryInt(c, "eventId") is int e ? sales.SeatStatus(e, (int)seat["Id"])?.Status ?? 1 : 1 })))));
            app.MapGet("/Zone/{id:int}/SeatMapShapes", (int id) => Json(Of("SeatMapShapeZones", "ZoneId", id)));
            app.MapGet("/Zone/{zoneId:int}/Event/{eventId:int}", (int zoneId, int eventId) => Json(List("ZoneEvents", Of("ZoneEvents", "ZoneId", zoneId).By("EventId", eventId))));
            app.MapGet("/Event/{id:int}/SeatOccupancies", (int id) => Json(s["Seats"].Select(seat => (seat, status: sales.SeatStatus(id, (int)seat["Id"])))
                .Where(x => x.status != null).Select(x => new JObject
                {
                    ["SeatId"] = x.seat["Id"], ["SeatStatus"] = x.status.Value.Status,
                    ["UserSession"] = x.status.Value.Order["UserSession"], ["OrderId"] = x.status.Value.Order["Id"],
                })));
            app.MapGet("/Occupancy/{id:int}", (int id) => One("Occupancies", id));

            // Time slots: an event's definitions are those of the schedules of its event groups.
            IEnumerable<JObject> Definitions(int eventId) => s["TimeSlotDefinitions"].Where(d => s["TimeSlotSchedules"].Any(sc => ToInt(sc["Id"]) == ToInt(d["TimeSlotScheduleId"])
                && s.Find("EventGroups", ToInt(sc["EventGroupId"]))?["EventIds"]?.Any(e => (int)e == eventId) == true));
            app.MapGet("/Event/{id:int}/TimeSlotDefinitions", (int id) => Json(Definitions(id)));
            app.MapGet("/TimeSlotSchedule/{id:int}", (int id) => One("TimeSlotSchedules", id));
            app.MapGet("/TimeSlot/{eventId:int}/AvailabilityOverrides", (int eventId) => Json(s["TimeSlotAvailabilityOverrides"].By("EventId", eventId)));
            app.MapGet("/Event/{id:int}/TimeSlotDefinitionTicketTypes", (int id) =>
                Json(s["TimeSlotDefinitionTicketTypes"].Where(d => sales.EventOf(ToInt(d["TicketTypeId"])) == id)));

            // Badge settings
            app.MapGet("/BadgeSettings/Count", (HttpContext c) => Json(s["BadgeSettings"].By("OrganizerId", QueryInt(c, "organizerId")).Count()));
            app.MapGet("/Organizer/{id:int}/BadgeSettings", (int id, HttpContext c) => Json(Of("BadgeSettings", "OrganizerId", id).Page(QueryInt(c, "numberToSkip"), QueryInt(c, "numberToTake"))));
            app.MapPost("/Organizer/{id:int}/BadgeSettings", async (int id, HttpContext c) =>
                Json((int)s.Add("BadgeSettings", new JObject { ["OrganizerId"] = id, ["BadgeDetails"] = await Body(c) })["Id"]));
            app.MapPut("/BadgeSettings/{id:int}", async (int id, HttpContext c) =>
            {
                if (s.Find("BadgeSettings", id) is not { } badge)
                    return Results.NotFound();
                badge["BadgeDetails"] = await Body(c);
                return Json(true);
            });
            app.MapDelete("/BadgeSettings/{id:int}", (int id) => s["BadgeSettings"].Remove(s.Find("BadgeSettings", id)) ? Json(true) : Results.NotFound());
        }
    }
}
