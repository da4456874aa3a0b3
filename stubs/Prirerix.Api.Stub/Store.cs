// Stand-in for the ticketing platform's web API, for local runs and tests: the in-memory store of JSON
// collections (filled from seed.json) and the small helpers the route handlers share.
using System.Globalization;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Prirerix.Api.Stub
{
    public class Store
    {
        static readonly JsonSerializerSettings Settings = new() { DateParseHandling = DateParseHandling.None };
        readonly Dictionary<string, List<JObject>> _collections = new(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, long> _lastIds = new(StringComparer.OrdinalIgnoreCase);

        /// <summary>Issued access tokens and the login user id each belongs to.</summary>
        public Dictionary<string, int> Tokens { get; } = new();

        /// <summary>Set only by a test's call to POST /paytec-test/approve: the card terminal then approves payments.</summary>
        public bool PaytecApproves { get; set; }

        public Store(string seedJson)
        {
            foreach (var p in Parse(seedJson).Properties())
                _collections[p.Name] = p.Value.Children<JObject>().ToList();
        }

        public static JObject Parse(string json) =>
            string.IsNullOrWhiteSpace(json) ? new JObject() : JsonConvert.DeserializeObject<JObject>(json, Settings);

        public List<JObject> this[string name] =>
            _collections.TryGetValue(name, out var list) ? list : _collections[name] = new List<JObject>();

        public JObject Find(string name, long? id) => id == null ? null : this[name].FirstOrDefault(o => (long?)o["Id"] == id);

        public JObject Add(string name, JObject item)
        {
            var list = this[name];
            if (!_lastIds.TryGetValue(name, out var last))
                last = list.Select(o => (long?)o["Id"] ?? 0).DefaultIfEmpty(0).Max();
            item.Remove("Id");
            item.AddFirst(new JProperty("Id", _lastIds[name] = last + 1));
            list.Add(item);
            return item;
        }
    }

    static class StubHelpers
    {
        public static string Now => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);

        public static IResult Json(object value) => Results.Text(JsonConvert.SerializeObject(value), "application/json");

        public static JToken Field(JObject o, string key) => o?.GetValue(key, StringComparison.OrdinalIgnoreCase);

        public static int? ToInt(JToken t) => t == null || t.Type == JTokenType.Null ? null : (int?)t;

        public static decimal ToDecimal(JToken t) => t == null || t.Type == JTokenType.Null ? 0 : (decimal)t;

        public static bool IsTrue(JToken t) => t != null && t.Type == JTokenType.Boolean && (bool)t;

        public static DateTime? ToDate(JToken t) =>
            t == null || t.Type == JTokenType.Null ? null
            : t.Type == JTokenType.Date ? (DateTime)t
            : DateTime.TryParse((string)t, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : null;

        public static string QueryText(HttpContext c, string key) => c.Request.Query[key].FirstOrDefault();

        /// <summary>Query int; a missing or empty value (e.g. "organizerId=") is null.</summary>
        public static int? QueryInt(HttpContext c, string key) => int.TryParse(QueryText(c, key), out var v) ? v : null;

        public static bool? QueryBool(HttpContext c, string key) => bool.TryParse(QueryText(c, key), out var v) ? v : null;

        /// <summary>The client formats some dates in its current culture; invariant is the fallback.</summary>
        public static DateTime? QueryDate(HttpContext c, string key) =>
            DateTime.TryParse(QueryText(c, key), CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) ? d
            : DateTime.TryParse(QueryText(c, key), CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : null;

        public static decimal? QueryDecimal(HttpContext c, string key) =>
            decimal.TryParse(QueryText(c, key), NumberStyles.Number, CultureInfo.InvariantCulture, out var m) ? m : null;

        public static async Task<JObject> Body(HttpContext c)
        {
            using var reader = new StreamReader(c.Request.Body);
            return Store.Parse(await reader.ReadToEndAsync());
        }

        /// <summary>Filter on an int field by a query value: empty means no filter.</summary>
        public static IEnumerable<JObject> By(this IEnumerable<JObject> items, string field, int? value) =>
            value == null ? items : items.Where(o => ToInt(o[field]) == value);

        public static IEnumerable<JObject> Page(this IEnumerable<JObject> items, int? skip, int? take) =>
            items.Skip(skip ?? 0).Take(take ?? int.MaxValue);

        /// <summary>Copies every property of src onto target, except the ones named.</summary>
        public static JObject Merge(JObject target, JObject src, params string[] except)
        {
            foreach (var p in src.Properties().Where(p => !except.Contains(p.Name, StringComparer.OrdinalIgnoreCase)))
                target[p.Name] = p.Value.DeepClone();
            return target;
        }
    }
}
