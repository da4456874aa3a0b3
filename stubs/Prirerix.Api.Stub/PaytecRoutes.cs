// Stand-in for the card terminal's local API (PayTec), for local runs and tests: pairing with a one-time
// code, connect, activate, disconnect, pay and abort. Payments answer "not paid" unless a test has called
// POST /paytec-test/approve.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using static Prirerix.Api.Stub.StubHelpers;

namespace Prirerix.Api.Stub
{
    static class PaytecRoutes
    {
        public static void Map(WebApplication app, Store s)
        {
            // The terminal the access token from pairing belongs to.
            JObject Terminal(HttpContext c)
            {
                var header = c.Request.Headers.Authorization.ToString();
                var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..].Trim() : null;
                return s["PaytecTerminals"].FirstOrDefault(t => token != null && (string)t["AccessToken"] == token);
            }
            IResult Step(HttpContext c, string from, string to, object answer)
            {
                if (Terminal(c) is not { } terminal)
                    return Results.Unauthorized();
                if (from != null && !from.Split('|').Contains((string)terminal["State"]))
                    return Results.Text($"The terminal is {terminal["State"]}.", statusCode: 409);
                terminal["State"] = to;
                return Json(answer);
            }

            app.MapPost("/paytec/pair", async (HttpContext c) =>
            {
                var body = await Body(c);
                var code = (string)Field(body, "PairingCode");
                if (code?.Length != 7 || s["PaytecPairingCodes"].FirstOrDefault(p => (string)p["Code"] == code) is not { } pairing)
                    return Results.Text("Invalid pairing code.", statusCode: 400);
                s["PaytecPairingCodes"].Remove(pairing);
                var terminal = s.Add("PaytecTerminals", new JObject
                {
                    ["AccessToken"] = Guid.NewGuid().ToString("N"), ["TrmID"] = pairing["TrmID"], ["IFDSerialNum"] = pairing["IFDSerialNum"],
                    ["StationId"] = Field(body, "StationId"), ["State"] = "paired", ["Sequence"] = 0,
                });
                return Json(new JObject { ["AccessToken"] = terminal["AccessToken"], ["TrmID"] = terminal["TrmID"], ["IFDSerialNum"] = terminal["IFDSerialNum"] });
            });
            app.MapPost("/paytec/connect", (HttpContext c) => Step(c, null, "connected", new { Connected = true }));
            app.MapPost("/paytec/activate", (HttpContext c) => Step(c, "connected|active", "active", new { Activated = true }));
            app.MapPost("/paytec/disconnect", (HttpContext c) => Step(c, null, "paired", new { Disconnected = true }));
            app.MapPost("/paytec/transactions", async (HttpContext c) =>
            {
                if (Terminal(c) is not { } terminal)
                    return Results.Unauthorized();
                if ((string)terminal["State"] != "active")
                    return Results.Text("The terminal is not active.", statusCode: 409);
                var body = await Body(c);
                var sequence = (int)terminal["Sequence"] + 1;
                terminal["Sequence"] = sequence;
                var approved = s.PaytecApproves;
                // Every approved payment reports the brand VISA, whatever card is used, whereas a
                // real terminal reports the brand of the card presented.
                var transaction = s.Add("PaytecTransactions", new JObject
                {
                    ["OrderId"] = Field(body, "OrderId"), ["Currency"] = Field(body, "Currency"), ["Timestamp"] = Now,
                    ["TrmID"] = terminal["TrmID"], ["TrxResult"] = approved ? 0 : 1, ["Brand"] = approved ? "VISA" : null,
                    ["TrxRefNum"] = approved ? $"{terminal["TrmID"]}-{sequence:D6}" : null, ["TrxAmt"] = ToDecimal(Field(body, "Amount")) * 100, ["TrxSeqCnt"] = sequence.ToString("D6"),
                    ["CardholderText"] = approved ? "Approved" : "Not paid", ["AttendantText"] = approved ? "Approved" : "Payment declined",
                });
                return Json(transaction);
            });
            app.MapPost("/paytec/transactions/{orderId:int}/abort", (int orderId, HttpContext c) =>
            {
                if (Terminal(c) is not { } terminal)
                    return Results.Unauthorized();
                var aborted = (string)terminal["State"] == "active";
                if (aborted)
                    s.Add("PaytecTransactions", new JObject { ["OrderId"] = orderId, ["TrmID"] = terminal["TrmID"], ["TrxResult"] = -1, ["Timestamp"] = Now, ["AttendantText"] = "Aborted" });
                return Json(new { Aborted = aborted });
            });
            // Only tests call this: from now on the terminal approves payments (?approve=false switches back).
            app.MapPost("/paytec-test/approve", (HttpContext c) => Json(s.PaytecApproves = QueryBool(c, "approve") ?? true));
        }
    }
}
