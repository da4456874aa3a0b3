// Stand-in for the ticketing platform's web API, for local runs and tests: sign-in (password grant),
// user info and what belongs to the signed-in login user (organizers, PC-client settings).
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using static Prirerix.Api.Stub.StubHelpers;

namespace Prirerix.Api.Stub
{
    static class AuthRoutes
    {
        public static void Map(WebApplication app, Store s)
        {
            JObject User(HttpContext c) => c.Items["userId"] is int id ? s.Find("LoginUsers", id) : null;

            // Organizers the user has a right on: directly, or through an event of the organizer.
            IEnumerable<int> OrganizerIds(JObject user) => user["Rights"].Children<JObject>()
                .Select(r => ToInt(r["OrganizerId"]) ?? ToInt(s.Find("Events", ToInt(r["EventId"]))?["OrganizerId"]))
                .Where(id => id != null).Select(id => id.Value).Distinct();

            app.MapPost("/connect/token", async (HttpContext c) =>
            {
                var form = await c.Request.ReadFormAsync();
                if (form["grant_type"] != "password")
                    return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);
                var user = s["LoginUsers"].FirstOrDefault(u => string.Equals((string)u["Username"], form["username"], StringComparison.OrdinalIgnoreCase)
                    && (string)u["Password"] == form["password"]);
                if (user == null)
                    return Results.Json(new { error = "invalid_grant" }, statusCode: 400);
                var token = Guid.NewGuid().ToString("N");
                s.Tokens[token] = (int)user["Id"];
                return Results.Json(new { access_token = token, token_type = "Bearer", expires_in = 31536000, scope = form["scope"].ToString() });
            });

            app.MapGet("/connect/userinfo", (HttpContext c) =>
            {
                var user = User(c);
                if (user == null)
                    return Results.Unauthorized();
                var first = (string)user["FirstName"] ?? "";
                var last = (string)user["LastName"] ?? "";
                var claims = new JObject
                {
                    ["sub"] = user["Id"].ToString(),
                    ["username"] = user["Username"],
                    ["http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier"] = user["Id"].ToString(),
                    ["name"] = (first + " " + last).Trim(),
                    ["given_name"] = first,
                    ["family_name"] = last,
                    ["tenant"] = user["TenantId"]?.ToString(),
                    ["language"] = user["LanguageId"]?.ToString(),
                };
                // One claim per right: <right><scope> = scope id, as the platform issues them.
                foreach (var right in user["Rights"].Children<JObject>())
                    claims[(string)right["Right"] + (right["EventId"] != null ? "Event" : "Organizer")] = (right["EventId"] ?? right["OrganizerId"]).ToString();
                return Json(claims);
            });

            app.MapGet("/LoginUser/Organizers", (HttpContext c) =>
            {
                var filter = QueryText(c, "filter") ?? "";
                return Json(OrganizerIds(User(c)).Select(id => s.Find("Organizers", id)).Where(o => o != null)
                    .Where(o => ((string)o["Username"] ?? "").Contains(filter, StringComparison.OrdinalIgnoreCase))
                    .Select(o => new JObject { ["Id"] = o["Id"], ["AddressId"] = o["AddressId"], ["Username"] = o["Username"], ["TenantId"] = o["TenantId"] }));
            });

            app.MapGet("/LoginUser/{id:int}/PCClientSettings", (int id) =>
                s["PCClientSettings"].FirstOrDefault(p => ToInt(p["LoginUserId"]) == id) is { } settings ? Json(settings) : Results.NotFound());

            app.MapPost("/LoginUser/{id:int}/PCClientSettings", async (int id, HttpContext c) =>
            {
                if (s.Find("LoginUsers", id) == null)
                    return Results.NotFound();
                var settings = s["PCClientSettings"].FirstOrDefault(p => ToInt(p["LoginUserId"]) == id) ?? s.Add("PCClientSettings", new JObject { ["LoginUserId"] = id });
                Merge(settings, await Body(c), "Id", "LoginUserId");
                return Json(true);
            });
        }
    }
}
