// Stand-in for the ticketing platform's web API, for local runs and tests: orders, shop baskets,
// tickets, scan logs, cashier transactions and card payments, all kept in the in-memory store.
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using static Prirerix.Api.Stub.StubHelpers;

namespace Prirerix.Api.Stub
{
    /// <summary>Lookups shared by the routes: which event a ticket belongs to, which tickets hold a seat.</summary>
    class Sales
    {
        readonly Store s;
        public Sales(Store store) => s = store;

        public int? EventOf(int? ticketTypeId) => ToInt(s.Find("TicketTypes", ticketTypeId)?["EventId"]);
        public int? EventOf(JObject ticket) => EventOf(ToInt(ticket["TicketTypeId"]));
        public int? OrganizerOf(int? eventId) => ToInt(s.Find("Events", eventId)?["OrganizerId"]);
        public IEnumerable<JObject> TicketsOf(JObject order) => s["Tickets"].Where(t => ToInt(t["OrderId"]) == ToInt(order["Id"]));

        /// <summary>An open basket expires 10 minutes after its last change.</summary>
        public static bool Expired(JObject order) => !IsTrue(order["IsCompleted"]) && ToDate(order["DateModified"]) < DateTime.Now.AddMinutes(-10);

        /// <summary>Tickets that take capacity and seats: not cancelled, in a completed order or a basket that has not expired.</summary>
        public IEnumerable<(JObject Ticket, JObject Order)> Active() => s["Tickets"].Where(t => !IsTrue(t["IsCancelled"]))
            .Select(t => (t, s.Find("Orders", ToInt(t["OrderId"])))).Where(x => x.Item2 != null && !IsTrue(x.Item2["IsCancelled"]) && !Expired(x.Item2));

        /// <summary>3 (sold) or 2 (held in a basket) with the order, or null when the seat is free for the event.</summary>
        public (int Status, JObject Order)? SeatStatus(int eventId, int seatId)
        {
            foreach (var (ticket, order) in Active())
                if (ToInt(s.Find("Occupancies", ToInt(ticket["OccupancyId"]))?["SeatId"]) == seatId && EventOf(ticket) == eventId)
                    return (IsTrue(order["IsCompleted"]) ? 3 : 2, order);
            return null;
        }
    }

    static class OrderRoutes
    {
        public static void Map(WebApplication app, Store s)
        {
            var sales = new Sales(s);
            IResult Fail(string message) => Results.Text(message, statusCode: 400);
            JObject List(string name, IEnumerable<JObject> items) => new() { [name] = new JArray(items) };
            IEnumerable<int> EventsOf(JObject order) => sales.TicketsOf(order).Select(sales.EventOf).Where(e => e != null).Select(e => e.Value).Distinct();
            string NewKey() => Random.Shared.NextInt64(100000000000, 1000000000000).ToString();

            // The buyer is an organizer account holding the address; the client links orders to it by OrganizerBuyerId.
            void Buyer(JObject order, JObject address)
            {
                order["AddressId"] = address["Id"];
                order["OrganizerBuyerId"] = s.Add("Organizers", new JObject { ["AddressId"] = address["Id"], ["Username"] = address["Email"], ["TenantId"] = 1 })["Id"];
            }

            // A ticket carries the holder's names twice, as the platform's ticket model does: firstName/lastName and firstname/lastname.
            void Holder(JObject ticket, JToken first, JToken last)
            {
                ticket["firstName"] = ticket["firstname"] = first;
                ticket["lastName"] = ticket["lastname"] = last;
            }

            void Recalc(JObject order)
            {
                var tickets = sales.TicketsOf(order).Where(t => !IsTrue(t["IsCancelled"])).ToList();
                order["TotalPrice"] = order["Total"] = tickets.Sum(t => ToDecimal(t["Price"]));
                order["TotalPosCharge"] = tickets.Sum(t => ToDecimal(t["PosCharge"]));
                order["TotalPosChargeVat"] = tickets.Sum(t => ToDecimal(t["PosChargeVat"]));
                order["VatOfAllTickets"] = tickets.Sum(t => ToDecimal(t["Vat"]));
                order["DateModified"] = Now;
            }

            // Orders and their tickets
            IEnumerable<JObject> Orders(HttpContext c)
            {
                int? organizerId = QueryInt(c, "organizerId"), eventId = QueryInt(c, "eventId");
                var filter = QueryText(c, "filterText");
                DateTime? from = QueryDate(c, "fromDate"), to = QueryDate(c, "toDate");
                return s["Orders"].Where(o => (eventId == null || EventsOf(o).Contains(eventId.Value))
                    && (organizerId == null || ToInt(o["OrganizerId"]) == organizerId || EventsOf(o).Any(e => sales.OrganizerOf(e) == organizerId))
                    && (QueryBool(c, "includeCancelledOrders") != false || !IsTrue(o["IsCancelled"]))
                    && (QueryBool(c, "isLiveOrder") != true || IsTrue(o["IsCompleted"]))
                    && (from == null || ToDate(o["DateCreated"]) >= from) && (to == null || ToDate(o["DateCreated"]) <= to)
                    && (string.IsNullOrEmpty(filter) || $"{o["InvoiceNumber"]} {string.Join(" ", s.Find("Addresses", ToInt(o["AddressId"]))?.Values().ToList() ?? [])}".Contains(filter, StringComparison.OrdinalIgnoreCase)));
            }
            app.MapGet("/Orders/Count", (HttpContext c) => Json(Orders(c).Count()));
            app.MapGet("/Orders", (HttpContext c) => Json(List("OrderList",
                Orders(c).OrderByDescending(o => ToDate(o["DateModified"])).ThenByDescending(o => (int)o["Id"]).Page(QueryInt(c, "numberToSkip"), 100))));
            app.MapGet("/Order/{id:int}", (int id) =>
            {
                if (s.Find("Orders", id) is not { } order)
                    return Results.NotFound();
                var paid = ToDecimal(order["PaidMoney"]);
                return Json(Merge(new JObject(order), new JObject
                {
                    ["PaidAmount"] = paid, ["AmountToBePaid"] = Math.Max(0, ToDecimal(order["TotalPrice"]) - paid),
                    ["AddressDetails"] = s.Find("Addresses", ToInt(order["AddressId"])), ["Tickets"] = new JArray(sales.TicketsOf(order)),
                }));
            });
            app.MapGet("/Order/{id:int}/Address", (int id) => s.Find("Addresses", ToInt(s.Find("Orders", id)?["AddressId"])) is { } a ? Json(a) : Results.NotFound());
            app.MapPut("/Order/{id:int}/Address", async (int id, HttpContext c) =>
            {
                if (s.Find("Orders", id) is not { } order)
                    return Results.NotFound();
                var address = s.Find("Addresses", ToInt(order["AddressId"]));
                if (address == null)
                    Buyer(order, address = s.Add("Addresses", new JObject()));
                Merge(address, await Body(c), "Id")["ModifiedDate"] = Now;
                order["DateModified"] = Now;
                return Json(true);
            });
            app.MapGet("/Order/{id:int}/TicketsPdf", (int id, HttpContext c) =>
            {
                var order = s.Find("Orders", id);
                var tickets = order == null ? new List<JObject>() : sales.TicketsOf(order).Where(t => !IsTrue(t["IsCancelled"])).ToList();
                if (tickets.Count == 0 || QueryInt(c, "organizerId") is > 0 and var org && EventsOf(order).All(e => sales.OrganizerOf(e) != org))
                    return Results.NotFound();
                return Results.File(Pdf(tickets.Select(t =>
                {
                    var type = s.Find("TicketTypes", ToInt(t["TicketTypeId"]));
                    var ev = s.Find("Events", ToInt(type?["EventId"]));
                    string Name(string collection, string field, JToken id) => (string)s[collection].FirstOrDefault(i => ToInt(i[field]) == ToInt(id))?["Name"];
                    return new[] { Name("EventInfos", "EventId", ev?["Id"]), $"{ev?["Start"]}", Name("TicketTypeInfos", "TicketTypeId", type?["Id"]),
                        $"{t["firstName"]} {t["lastName"]}".Trim(), $"{t["Price"]} {t["Currency"]}", $"Order {order["InvoiceNumber"]}", $"Ticket {t["UniqueKey"]}" };
                })), "application/pdf");
            });
            app.MapPost("/Order/Import", async (HttpContext c) =>
            {
                var body = await Body(c);
                var buyerFields = new[] { "Company", "FirstName", "LastName", "Street", "PostalCode", "City", "Email", "CountryId", "Salutation", "Title", "Function", "Phone", "Mobile" };
                var order = s.Add("Orders", Merge(new JObject(), body, buyerFields.Concat(new[] { "Id", "Tickets" }).ToArray()));
                order["InvoiceNumber"] = 100000 + (int)order["Id"];
                order["DateCreated"] = order["DateModified"] = Now;
                order["IsPaid"] = IsTrue(order["IsCompleted"]);
                order["PaidMoney"] = IsTrue(order["IsCompleted"]) ? ToDecimal(order["TotalPrice"]) : 0;
                if (new[] { "Company", "FirstName", "LastName", "Email" }.Any(f => !string.IsNullOrEmpty((string)body[f])))
                    Buyer(order, s.Add("Addresses", new JObject
                    {
                        ["Company"] = body["Company"], ["Salutation"] = body["Salutation"], ["Title"] = body["Title"], ["FirstName"] = body["FirstName"],
                        ["Name"] = body["LastName"], ["Function"] = body["Function"], ["Street"] = body["Street"], ["PostCode"] = body["PostalCode"],
                        ["City"] = body["City"], ["Telephone"] = body["Phone"], ["Mobile"] = body["Mobile"], ["Email"] = body["Email"],
                        ["CountryId"] = ToInt(body["CountryId"]) ?? 0, ["ModifiedDate"] = Now,
                    }));
                void AddTicket(JObject source, int? masterId)
                {
                    var ticket = Merge(new JObject(), source, "Id", "ChildrenTickets", "IsScanned", "OriginalVat");
                    ticket["OrderId"] = order["Id"];
                    ticket["MasterTicketId"] = masterId;
                    Holder(ticket, source["firstName"]?.Type == JTokenType.String ? source["firstName"] : source["firstname"],
                        source["lastName"]?.Type == JTokenType.String ? source["lastName"] : source["lastname"]);
                    ticket["UniqueKey"] = (string)ticket["UniqueKey"] ?? NewKey();
                    ticket["ModifiedDate"] = Now;
                    if (s.Find("Occupancies", ToInt(ticket["OccupancyId"])) == null)
                        ticket["OccupancyId"] = s.Add("Occupancies", new JObject { ["TicketTypeId"] = ticket["TicketTypeId"], ["ZoneId"] = null, ["SeatId"] = null })["Id"];
                    s.Add("Tickets", ticket);
                    foreach (var code in s["PromotionCodes"].Where(p => (string)p["Code"] == (string)ticket["PromotionCode"]))
                        code["IsUsed"] = true;
                    if (IsTrue(source["IsScanned"]))
                        s.Add("ScanLogs", new JObject
                        {
                            ["TimeStamp"] = Now, ["TicketUniqueKey"] = ticket["UniqueKey"], ["StatusId"] = 1, ["EntryStatusId"] = 0, ["OrganizerId"] = order["OrganizerId"],
                            ["EventId"] = sales.EventOf(ticket), ["TicketTypeId"] = ticket["TicketTypeId"], ["TicketId"] = ticket["Id"], ["IsDeleted"] = false,
                        });
                    foreach (var child in source["ChildrenTickets"]?.Children<JObject>().ToList() ?? [])
                        AddTicket(child, (int)ticket["Id"]);
                }
                foreach (var ticket in body["Tickets"]?.Children<JObject>().ToList() ?? [])
                    AddTicket(ticket, null);
                return Json((int)order["Id"]);
            });

            IEnumerable<JObject> Tickets(int? organizerId, int? eventId, int? eventGroupId) => s["Tickets"].Where(t =>
            {
                var ev = sales.EventOf(t);
                return IsTrue(s.Find("Orders", ToInt(t["OrderId"]))?["IsCompleted"]) && (eventId == null || ev == eventId)
                    && (organizerId == null || sales.OrganizerOf(ev) == organizerId)
                    && (eventGroupId == null || s.Find("EventGroups", eventGroupId)?["EventIds"]?.Any(e => (int)e == ev) == true);
            });
            app.MapGet("/Tickets/Count", (HttpContext c) => Json(Tickets(QueryInt(c, "organizerId"), QueryInt(c, "eventId"), QueryInt(c, "eventGroupId")).Count()));
            app.MapGet("/Event/{id:int}/Tickets", (int id, HttpContext c) => Json(List("Tickets",
                Tickets(null, id, null).OrderByDescending(t => ToDate(t["ModifiedDate"])).ThenByDescending(t => (int)t["Id"]).Page((QueryInt(c, "page") ?? 0) * 100, 100))));
            app.MapPut("/Ticket/{id:int}/Address", async (int id, HttpContext c) =>
            {
                if (s.Find("Tickets", id) is not { } ticket)
                    return Results.NotFound();
                var body = await Body(c);
                // The address's Name is the surname.
                Merge(ticket, body, "Id", "FirstName", "Name", "LastName");
                Holder(ticket, body["FirstName"], (string)body["Name"] ?? (string)body["LastName"]);
                ticket["ModifiedDate"] = Now;
                return Json(true);
            });
            app.MapDelete("/Organizer/Ticket/{id:int}/Cancel", (int id, HttpContext c) =>
            {
                if (s.Find("Tickets", id) is not { } ticket || s.Find("Orders", ToInt(ticket["OrderId"])) is not { } order)
                    return Results.NotFound();
                ticket["IsCancelled"] = ticket["CancelledByOrganizer"] = true;
                ticket["CancelledDate"] = ticket["OrganizerCancelledDate"] = ticket["ModifiedDate"] = Now;
                ticket["OrganizerCancelledStationId"] = QueryText(c, "stationId");
                ticket["OrganizerCancelledUserId"] = (int)c.Items["userId"];
                if (sales.TicketsOf(order).All(t => IsTrue(t["IsCancelled"])))
                {
                    order["IsCancelled"] = true;
                    order["CancelledDate"] = Now;
                }
                Recalc(order);
                return Json(true);
            });

            // Scan logs
            app.MapGet("/ScanLogs/Count", (HttpContext c) =>
                Json(s["ScanLogs"].By("OrganizerId", QueryInt(c, "organizerId")).By("EventId", QueryInt(c, "eventId")).By("TicketTypeId", QueryInt(c, "ticketTypeId")).Count()));
            app.MapGet("/Event/{id:int}/ScanLogs", (int id, HttpContext c) => Json(List("ScanLogs",
                s["ScanLogs"].By("EventId", id).OrderByDescending(l => ToDate(l["TimeStamp"])).ThenByDescending(l => (int)l["Id"]).Page((QueryInt(c, "page") ?? 0) * 100, 100))));
            app.MapGet("/Ticket/{id:int}/ScanLogs", (int id) => Json(List("ScanLogs", s["ScanLogs"].By("TicketId", id))));
            void Delete(JObject log)
            {
                log["IsDeleted"] = true;
                log["DeleteDate"] = Now;
            }
            app.MapPut("/Ticket/{id:int}/ScanLogs", (int id) =>
            {
                foreach (var log in s["ScanLogs"].By("TicketId", id).Where(l => !IsTrue(l["IsDeleted"])))
                    Delete(log);
                return Json(true);
            });
            app.MapPut("/ScanLog/{id:int}", (int id) =>
            {
                if (s.Find("ScanLogs", id) is not { } log)
                    return Results.NotFound();
                Delete(log);
                return Json(true);
            });
            app.MapPost("/ScanLog", async (HttpContext c) =>
            {
                var body = await Body(c);
                var key = (string)body["UniqueKey"];
                var ticket = s["Tickets"].FirstOrDefault(t => !string.IsNullOrEmpty(key) && ((string)t["UniqueKey"] == key || (string)t["DbCode"] == key));
                var eventId = ToInt(body["EventId"]);
                // 1 valid, 3 used, 5 cancelled, 50 not found, 51 wrong event or ticket type.
                var result = ticket == null ? 50
                    : sales.EventOf(ticket) != eventId || (ToInt(body["TicketTypeId"]) is int type && type != ToInt(ticket["TicketTypeId"])) ? 51
                    : IsTrue(ticket["IsCancelled"]) ? 5
                    : s["ScanLogs"].By("TicketId", ToInt(ticket["Id"])).Any(l => !IsTrue(l["IsDeleted"]) && ToInt(l["StatusId"]) == 1) ? 3 : 1;
                var deleted = body["MarkScannedTicket"]?.Type == JTokenType.Boolean && !(bool)body["MarkScannedTicket"];
                var log = s.Add("ScanLogs", new JObject
                {
                    ["TimeStamp"] = (string)body["TimeStamp"] ?? Now, ["TicketUniqueKey"] = key, ["StatusId"] = result, ["EntryStatusId"] = ToInt(body["EntryStatus"]) ?? 0,
                    ["OrganizerId"] = sales.OrganizerOf(eventId) ?? ToInt(body["OrganizerId"]), ["EventId"] = eventId, ["TicketTypeId"] = ticket?["TicketTypeId"] ?? body["TicketTypeId"],
                    ["TicketId"] = ticket?["Id"], ["IsDeleted"] = deleted, ["DeleteDate"] = deleted ? Now : null, ["MacAddress"] = body["MacAddress"],
                    ["DeviceName"] = body["DeviceName"], ["ExitScan"] = false, ["TicketBuyerName"] = ticket?["firstName"], ["TicketBuyerLastName"] = ticket?["lastName"],
                });
                var order = s.Find("Orders", ToInt(ticket?["OrderId"]));
                return Json(new JObject
                {
                    ["ScanLogId"] = log["Id"], ["ScanResult"] = result, ["EntryStatus"] = log["EntryStatusId"], ["EventId"] = eventId, ["TicketTypeId"] = log["TicketTypeId"],
                    ["OrganizerId"] = log["OrganizerId"], ["TicketId"] = log["TicketId"], ["TimeStamp"] = log["TimeStamp"], ["TicketUniqueKey"] = key,
                    ["TicketPrice"] = ticket?["Price"], ["OrderNumber"] = order?["InvoiceNumber"], ["OrderPrice"] = order?["TotalPrice"], ["OrderDate"] = order?["DateCreated"],
                    ["IsPaid"] = order?["IsPaid"], ["PaymentTypeId"] = order?["PaymentMethodId"],
                    ["CustomerFirstName"] = ticket?["firstName"], ["CustomerLastName"] = ticket?["lastName"],
                });
            });

            // Cashier transactions and card payments
            app.MapPost("/CashierTransaction", async Task<IResult> (HttpContext c) => Json((int)s.Add("CashierTransactions", await Body(c))["Id"]));
            app.MapPut("/CashierTransaction/{id:int}", async (int id, HttpContext c) =>
            {
                if (s.Find("CashierTransactions", id) is not { } transaction)
                    return Results.NotFound();
                Merge(transaction, await Body(c), "Id");
                return Json(true);
            });
            app.MapPost("/PayTecPayment", async (HttpContext c) =>
            {
                var payment = await Body(c);
                if (s.Find("Orders", ToInt(payment["OrderId"])) is not { } order)
                    return Results.NotFound();
                s.Add("PayTecPayments", payment);
                order["PaidMoney"] = ToDecimal(order["PaidMoney"]) + ToDecimal(payment["Amount"]);
                order["IsPaid"] = ToDecimal(order["PaidMoney"]) >= ToDecimal(order["TotalPrice"]);
                order["DateModified"] = Now;
                return Json(true);
            });

            // Shop basket: an open order the box office fills, then confirms.
            JObject Basket(JObject order) => Merge(new JObject(order), List("Tickets", sales.TicketsOf(order)));
            JObject Open(int id) => s.Find("Orders", id) is { } o && !IsTrue(o["IsCompleted"]) && !IsTrue(o["IsCancelled"]) && !Sales.Expired(o) ? o : null;
            JObject Promotion(string code) =>
                s["PromotionCodes"].FirstOrDefault(p => string.Equals((string)p["Code"], code, StringComparison.OrdinalIgnoreCase) && !IsTrue(p["IsUsed"])) is { } pc
                && s.Find("Promotions", (long)pc["PromotionId"]) is { } p && (ToDate(p["Start"]) ?? DateTime.MinValue) <= DateTime.Now && (ToDate(p["Stop"]) ?? DateTime.MaxValue) >= DateTime.Now
                    ? p : null;
            bool Applies(JObject p, JObject type) => p["TicketTypesGroup"]?.Any() == true
                ? p["TicketTypesGroup"].Any(t => (int)t == (int)type["Id"])
                : (ToInt(p["TicketTypeId"]) ?? (int)type["Id"]) == (int)type["Id"] && (ToInt(p["EventId"]) ?? ToInt(type["EventId"])) == ToInt(type["EventId"]);
            decimal Price(JObject type, JObject p)
            {
                var price = ToDecimal(type["Price"]);
                if (p == null || !Applies(p, type))
                    return price;
                if (p["Price"]?.Type is JTokenType.Integer or JTokenType.Float)
                    return ToDecimal(p["Price"]);
                var discount = ToDecimal(p["Discount"]);
                return !IsTrue(p["IsDiscount"]) ? price : Math.Max(0, IsTrue(p["IsDiscountInPercentage"]) ? Math.Round(price * (100 - discount) / 100, 2) : price - discount);
            }
            // The point of sale's charge item for the ticket's price band, with the point of sale's VAT on it unless the item has none.
            void Charge(JObject order, JObject ticket)
            {
                var pos = s.Find("PointsOfSale", ToInt(order["PointOfSaleId"]));
                var price = ToDecimal(ticket["Price"]);
                var item = s["PosChargeItems"].FirstOrDefault(i => ToInt(i["PosChargeGroupId"]) == ToInt(pos?["PosChargeGroupId"]) && (string)i["Currency"] == (string)order["Currency"]
                    && ToDecimal(i["FromPrice"]) <= price && price <= ToDecimal(i["ToPrice"]));
                var charge = item == null ? 0 : ToInt(item["TypeOfCharge"]) == 2 ? Math.Round(price * ToDecimal(item["ChargePercentage"]) / 100, 2) : ToDecimal(item["Charge"]);
                var vat = item == null || IsTrue(item["NoPosVatToAdd"]) ? 0 : Math.Round(charge * ToDecimal(pos["PosChargeVATPercentage"]) / 100, 2);
                ticket["PosCharge"] = charge + vat;
                ticket["PosChargeVat"] = vat;
            }
            void Reprice(JObject order)
            {
                foreach (var ticket in sales.TicketsOf(order))
                {
                    var type = s.Find("TicketTypes", ToInt(ticket["TicketTypeId"]));
                    var code = (string)ticket["PromotionCode"] ?? (string)order["PromotionCode"];
                    var p = Promotion(code);
                    ticket["PromotionCode"] = p != null && Applies(p, type) ? code : null;
                    // The ticket's VAT as the client's offline pricing works it out: on top of the price after the promotion (VatTypeId 3),
                    // where it is added to the price, or included in it (2); none otherwise.
                    var price = Price(type, p);
                    var vat = ToInt(type["VatTypeId"]) switch { 3 => price * ToDecimal(type["VatPercentage"]) / 100, 2 => price - price / (1 + ToDecimal(type["VatPercentage"]) / 100), _ => 0m };
                    ticket["Price"] = ticket["TicketPrice"] = ToInt(type["VatTypeId"]) == 3 ? Math.Round(price + vat, 2) : price;
                    ticket["Vat"] = vat;
                    Charge(order, ticket);
                }
                Recalc(order);
            }

            app.MapPost("/ShopBasket/Order", async (HttpContext c) =>
            {
                var body = await Body(c);
                if (s.Find("PointsOfSale", ToInt(body["PointOfSaleId"])) is not { } pos)
                    return Fail("Point of sale not found.");
                var order = s.Add("Orders", new JObject
                {
                    ["DateCreated"] = Now, ["DateModified"] = Now, ["UserSession"] = Guid.NewGuid().ToString(), ["PointOfSaleId"] = pos["Id"], ["OrganizerId"] = pos["OrganizerId"],
                    ["Currency"] = body["Currency"], ["PaymentMethodId"] = body["PaymentType"], ["DeliveryMethodId"] = body["DeliveryMethod"], ["Abbreviation"] = body["Abbreviation"],
                    ["AffiliatePartnerId"] = body["AffiliateShopId"], ["IsCompleted"] = false, ["IsCancelled"] = false, ["IsPaid"] = false, ["PaidMoney"] = 0, ["TotalPrice"] = 0, ["Total"] = 0,
                });
                order["InvoiceNumber"] = 100000 + (int)order["Id"];
                return Json(Basket(order));
            });
            app.MapGet("/ShopBasket/Order/{id:int}", (int id) => s.Find("Orders", id) is { } o ? Json(Basket(o)) : Results.NotFound());
            app.MapPost("/ShopBasket/Order/{id:int}/Tickets", async (int id, HttpContext c) =>
            {
                if (Open(id) is not { } order)
                    return Fail("The order is not open.");
                var items = Field(await Body(c), "TicketsToAdd")?.Children<JObject>().ToList() ?? [];
                var planned = new Dictionary<int, int>();
                foreach (var item in items)
                {
                    if (s.Find("TicketTypes", ToInt(Field(item, "TicketTypeId"))) is not { } type)
                        return Fail("Ticket type not found.");
                    var quantity = ToInt(Field(item, "Quantity")) ?? 1;
                    if (ToInt(Field(item, "SeatId")) is int seatId && (quantity != 1 || s.Find("Seats", seatId) is not { } seat || sales.SeatStatus((int)type["EventId"], seatId) != null
                        || seat["TicketTypes"]?.Any() == true && seat["TicketTypes"].All(t => ToInt(t["Id"]) != (int)type["Id"])))
                        return Fail("The seat is not available.");
                    planned[(int)type["Id"]] = planned.GetValueOrDefault((int)type["Id"]) + quantity;
                    if (ToInt(type["TicketsTotal"]) is int total && sales.Active().Count(x => ToInt(x.Ticket["TicketTypeId"]) == (int)type["Id"]) + planned[(int)type["Id"]] > total)
                        return Fail("Not enough tickets available.");
                    if ((string)Field(item, "PromotionCode") is { Length: > 0 } code && Promotion(code) == null)
                        return Fail("Invalid promotion code.");
                }
                foreach (var item in items)
                {
                    var type = s.Find("TicketTypes", ToInt(Field(item, "TicketTypeId")));
                    var seat = s.Find("Seats", ToInt(Field(item, "SeatId")));
                    for (var i = 0; i < (ToInt(Field(item, "Quantity")) ?? 1); i++)
                        s.Add("Tickets", new JObject
                        {
                            ["UniqueKey"] = NewKey(), ["OrderId"] = order["Id"], ["TicketTypeId"] = type["Id"], ["TicketTypePrice"] = ToDecimal(type["Price"]), ["Currency"] = type["Currency"],
                            ["TicketVatPercentage"] = type["VatPercentage"], ["IsCancelled"] = false, ["CancelledByOrganizer"] = false, ["BookedDate"] = Now, ["ModifiedDate"] = Now,
                            ["PromotionCode"] = (string)Field(item, "PromotionCode"), ["TimeOfEntryFrom"] = ToDate(Field(item, "TimOfEntryFrom"))?.TimeOfDay.ToString("c"), ["TimeOfEntryTo"] = ToDate(Field(item, "TimOfEntryTo"))?.TimeOfDay.ToString("c"),
                            ["OccupancyId"] = s.Add("Occupancies", new JObject { ["TicketTypeId"] = type["Id"], ["ZoneId"] = seat?["ZoneId"] ?? Field(item, "ZoneId"), ["SeatId"] = seat?["Id"] })["Id"],
                        });
                }
                Reprice(order);
                return Json(Basket(order));
            });
            app.MapDelete("/ShopBasket/Order/{id:int}/Tickets", async (int id, HttpContext c) =>
            {
                if (Open(id) is not { } order)
                    return Fail("The order is not open.");
                var ids = Field(await Body(c), "TicketsToRemove")?.Select(t => (int)t).ToList() ?? [];
                foreach (var ticket in sales.TicketsOf(order).Where(t => ids.Contains((int)t["Id"])).ToList())
                {
                    s["Occupancies"].Remove(s.Find("Occupancies", ToInt(ticket["OccupancyId"])));
                    s["Tickets"].Remove(ticket);
                }
                Recalc(order);
                return Json(Basket(order));
            });
            app.MapPut("/ShopBasket/Order/{id:int}/PaymentType/{type:int}", (int id, int type) =>
            {
                if (Open(id) is not { } order)
                    return Fail("The order is not open.");
                order["PaymentMethodId"] = type;
                Recalc(order);
                return Json(Basket(order));
            });
            app.MapPut("/ShopBasket/Order/{id:int}/PromotionCode/{code}", (int id, string code, HttpContext c) =>
            {
                if (Open(id) is not { } order)
                    return Fail("The order is not open.");
                if (Promotion(code) is not { } p || QueryInt(c, "eventId") is int e && ToInt(p["EventId"]) is int pe && pe != e)
                    return Fail("Invalid promotion code.");
                order["PromotionCode"] = order["PromoCode"] = code;
                foreach (var ticket in sales.TicketsOf(order))
                    ticket["PromotionCode"] = null;
                Reprice(order);
                return Json(Merge(Basket(order), new JObject { ["UnlockedTicketTypes"] = p["UnlockTicketTypeGroup"] is JArray unlocked ? unlocked : new JArray() }));
            });
            app.MapDelete("/ShopBasket/Order/{id:int}/PromotionCode/{code}", (int id, string code) =>
            {
                if (Open(id) is not { } order)
                    return Fail("The order is not open.");
                order["PromotionCode"] = order["PromoCode"] = null;
                foreach (var ticket in sales.TicketsOf(order).Where(t => string.Equals((string)t["PromotionCode"], code, StringComparison.OrdinalIgnoreCase)))
                    ticket["PromotionCode"] = null;
                Reprice(order);
                return Json(Basket(order));
            });
            app.MapPut("/ShopBasket/Order/{id:int}/Confirm", (int id, HttpContext c) =>
            {
                if (Open(id) is not { } order)
                    return Fail("The order is not open.");
                Reprice(order);
                order["IsCompleted"] = true;
                order["PaidMoney"] = ToDecimal(order["PaidMoney"]) + (QueryDecimal(c, "paidAmount") ?? 0);
                order["IsPaid"] = ToDecimal(order["PaidMoney"]) >= ToDecimal(order["TotalPrice"]);
                foreach (var ticket in sales.TicketsOf(order))
                {
                    ticket["ModifiedDate"] = Now;
                    foreach (var code in s["PromotionCodes"].Where(p => string.Equals((string)p["Code"], (string)ticket["PromotionCode"], StringComparison.OrdinalIgnoreCase)))
                        code["IsUsed"] = true;
                }
                return Json(Basket(order));
            });
        }

        /// <summary>A plain PDF 1.4, one page of text lines per ticket.</summary>
        static byte[] Pdf(IEnumerable<string[]> pages)
        {
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var kids = new List<string>();
            foreach (var lines in pages)
            {
                var text = "BT /F1 14 Tf 50 780 Td 20 TL " + string.Concat(lines.Select(l =>
                    "(" + new string((l ?? "").Select(ch => ch > 255 ? '?' : ch).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T* ")) + "ET";
                objects.Add($"<< /Length {text.Length} >>\nstream\n{text}\nendstream");
                objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {objects.Count} 0 R >>");
                kids.Add($"{objects.Count} 0 R");
            }
            objects[1] = $"<< /Type /Pages /Kids [{string.Join(" ", kids)}] /Count {kids.Count} >>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append($"{o:D10} 00000 n \n"));
            pdf.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }
    }
}
