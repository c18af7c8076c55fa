// Stand-in for the app's REST backend and the Places web API, for running and testing on this machine.
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Entry = (string Name, string Type, string[] Parents);

namespace Stubs;

/// <summary>
/// Serves /api/{Collection}1 (backend CRUD over in-memory rows seeded from seed/backend.json) and
/// /maps/api/place/{nearbysearch,details}/json (over seed/places.json). Each Start gives a fresh state.
/// </summary>
public static class StubServer
{
    /// <summary>
    /// Four results per page here; Places Nearby Search gives up to 20 per page.
    /// </summary>
    public const int PageSize = 4;

    // URL name, row type, and the row types whose "{Type}Id" key a row of this collection holds.
    static readonly Entry[] Schema =
    {
        ("Categories1", "Categorie", []), ("Clients1", "Client", []),
        ("PhotoCategories1", "PhotoCategorie", ["Categorie"]), ("PhotoProduits1", "PhotoProduit", ["Produit"]),
        ("PhotoServices1", "PhotoService", ["Service"]), ("Produits1", "Produit", ["Service"]),
        ("Reservations1", "Reservation", ["Client", "Service"]), ("Services1", "Service", ["Categorie"]),
        ("SlidePhotoes1", "SlidePhoto", []),
    };

    sealed class State
    {
        public readonly Dictionary<string, JsonArray> Rows = new(StringComparer.OrdinalIgnoreCase);
        public JsonArray Places;
        public readonly Dictionary<string, (List<JsonNode> List, int Offset)> Pages = new();
    }

    static readonly ConditionalWeakTable<WebApplication, State> States = new();
    static readonly JsonSerializerOptions Out = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    /// <summary>Starts a server on url (e.g. "http://127.0.0.1:0" for a free port) with fresh seeded state.</summary>
    public static WebApplication Start(string url)
    {
        var builder = WebApplication.CreateEmptyBuilder(new WebApplicationOptions());
        builder.WebHost.UseKestrelCore();
        builder.Services.AddRoutingCore();
        builder.Logging.ClearProviders();
        var app = builder.Build();
        app.Urls.Add(url);
        var s = new State { Places = Load("places.json").AsArray() };
        var seed = Load("backend.json");
        foreach (var e in Schema) s.Rows[e.Name] = seed[e.Name]?.AsArray() ?? [];
        States.Add(app, s);
        Map(app, s);
        app.StartAsync().GetAwaiter().GetResult();
        return app;
    }

    /// <summary>The bound address, e.g. "http://127.0.0.1:43211" (no trailing slash).</summary>
    public static string Address(WebApplication app) => app.Urls.First().TrimEnd('/');

    /// <summary>A snapshot (deep copy) of the current rows of a backend collection, e.g. "Services1".</summary>
    public static JsonArray Rows(WebApplication app, string collection)
    {
        var s = States.TryGetValue(app, out var st) ? st : throw new ArgumentException("Not a StubServer app.");
        if (!Find(collection, out var e)) throw new ArgumentException("Unknown collection " + collection);
        lock (s) return s.Rows[e.Name].DeepClone().AsArray();
    }

    static void Map(WebApplication app, State s)
    {
        app.MapGet("/api/{c}", (string c) => On(s, c, (e, rows) =>
            Json(new JsonArray(rows.Select(r => (JsonNode)WithChildren(s, e.Type, r)).ToArray()))));
        app.MapPost("/api/{c}", (string c, JsonObject body) => On(s, c, (e, rows) =>
        {
            var row = Clean(body, e.Type + "Id", (int)(rows.Max(r => Num(r[e.Type + "Id"])) ?? 0) + 1);
            rows.Add(row);
            return Json(row, 201);
        }));
        app.MapPut("/api/{c}/{id:int}", (string c, int id, JsonObject body) => On(s, c, (e, rows) =>
        {
            int i = IndexOf(rows, e, id);
            if (i < 0) return Results.NotFound();
            rows[i] = Clean(body, e.Type + "Id", id);
            return Results.NoContent();
        }));
        app.MapDelete("/api/{c}/{id:int}", (string c, int id) => On(s, c, (e, rows) =>
            IndexOf(rows, e, id) is var i and >= 0 && rows[i] is var row && rows.Remove(row) ? Json(row) : Results.NotFound()));
        app.MapGet("/api/Services1/GetServiceByPlaceId/{placeid}", (string placeid) => On(s, "Services1", (e, rows) =>
        {
            var row = rows.FirstOrDefault(r => r["Place_id"] is JsonValue v && v.ToString() == placeid);
            return Json(row == null ? new JsonObject() : WithChildren(s, e.Type, row));
        }));
        // The key parameter is never read here; the Places API answers REQUEST_DENIED to a missing
        // or invalid key.
        app.MapGet("/maps/api/place/nearbysearch/json", (HttpRequest req) => { lock (s) return Nearby(s, req.Query); });
        app.MapGet("/maps/api/place/details/json", (HttpRequest req) =>
        {
            string id = req.Query["placeid"];
            var place = s.Places.FirstOrDefault(p => (string)p["place_id"] == id);
            if (place == null) return Status("NOT_FOUND", false);
            return Json(new JsonObject { ["html_attributions"] = new JsonArray(), ["result"] = place.DeepClone(), ["status"] = "OK" });
        });
    }

    static IResult Nearby(State s, IQueryCollection q)
    {
        List<JsonNode> list;
        int offset = 0;
        string token = q["pagetoken"];
        if (!string.IsNullOrEmpty(token))
        {
            if (!s.Pages.TryGetValue(token, out var page)) return Status("INVALID_REQUEST");
            (list, offset) = page;
        }
        else
        {
            var loc = ((string)q["location"] ?? "").Split(',').Select(D).ToArray();
            double radius = D(q["radius"]);
            // Without a usable location, every place is a candidate here; the Places API requires
            // location and answers INVALID_REQUEST without it.
            bool near = loc.Length == 2 && !loc.Any(double.IsNaN);
            list = s.Places.Where(p =>
            {
                var g = p["geometry"]["location"];
                var types = p["types"].AsArray().Select(t => (string)t).ToList();
                var text = types.Append((string)p["name"]).Append((string)p["vicinity"]).Where(t => t != null).ToList();
                return (!near || double.IsNaN(radius) || Distance(loc[0], loc[1], (double)g["lat"], (double)g["lng"]) <= radius)
                    && Filter(q["type"], t => types.Any(x => x.Equals(t, StringComparison.OrdinalIgnoreCase)))
                    && Filter(q["types"], t => types.Any(x => x.Equals(t, StringComparison.OrdinalIgnoreCase)))
                    && Filter(q["keyword"], t => text.Any(x => x.Contains(t, StringComparison.OrdinalIgnoreCase)));
            }).ToList();
        }
        if (list.Count == 0) return Status("ZERO_RESULTS");
        var o = new JsonObject
        {
            ["html_attributions"] = new JsonArray(),
            ["results"] = new JsonArray(list.Skip(offset).Take(PageSize).Select(p => p.DeepClone()).ToArray()),
            ["status"] = "OK",
        };
        // Tokens here work at once, never expire and keep paging past 60 results; the Places API
        // caps Nearby Search at 60 results over three pages, and a new token works only after a
        // short delay.
        if (offset + PageSize < list.Count)
        {
            var next = Guid.NewGuid().ToString("N");
            s.Pages[next] = (list, offset + PageSize);
            o["next_page_token"] = next;
        }
        return Json(o);
    }

    // A present, non-empty filter matches when any of its pipe-separated terms does.
    static bool Filter(string value, Func<string, bool> term) =>
        string.IsNullOrWhiteSpace(value) || value.Split('|', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries).Any(term);

    static double Distance(double lat1, double lng1, double lat2, double lng2)
    {
        double r = Math.PI / 180, a = Math.Pow(Math.Sin((lat2 - lat1) * r / 2), 2)
            + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Pow(Math.Sin((lng2 - lng1) * r / 2), 2);
        return 2 * 6371000 * Math.Asin(Math.Sqrt(a));
    }

    static IResult Status(string status, bool results = true) => Json(results
        ? new JsonObject { ["html_attributions"] = new JsonArray(), ["results"] = new JsonArray(), ["status"] = status }
        : new JsonObject { ["html_attributions"] = new JsonArray(), ["status"] = status });

    static bool Find(string c, out Entry e)
    {
        e = Schema.FirstOrDefault(x => x.Name.Equals(c, StringComparison.OrdinalIgnoreCase));
        return e.Name != null;
    }

    // Runs f on collection c's rows under the state's lock; 404 for an unknown collection.
    static IResult On(State s, string c, Func<Entry, JsonArray, IResult> f)
    {
        if (!Find(c, out var e)) return Results.NotFound();
        lock (s) return f(e, s.Rows[e.Name]);
    }

    static int IndexOf(JsonArray rows, Entry e, int id)
    {
        for (int i = 0; i < rows.Count; i++) if (Num(rows[i]?[e.Type + "Id"]) == id) return i;
        return -1;
    }

    // The row plus, for each collection whose rows hold this row's key, those rows as "{Type}s".
    static JsonObject WithChildren(State s, string type, JsonNode row)
    {
        var o = row.DeepClone().AsObject();
        var key = type + "Id";
        var id = Num(row[key]);
        foreach (var e in Schema.Where(x => x.Parents.Contains(type)))
            o[e.Type + "s"] = new JsonArray(s.Rows[e.Name].Where(r => id != null && Num(r[key]) == id).Select(r => r.DeepClone()).ToArray());
        return o;
    }

    // The body's fields with the given id first; array values (nested collections) are dropped.
    static JsonObject Clean(JsonObject body, string key, int id)
    {
        var o = new JsonObject { [key] = id };
        foreach (var (k, v) in body)
            if (v is not JsonArray && !k.Equals(key, StringComparison.OrdinalIgnoreCase)) o[k] = v?.DeepClone();
        return o;
    }

    static double D(string x) => double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : double.NaN;

    static double? Num(JsonNode n) => n is JsonValue v && D(v.ToString()) is var d && !double.IsNaN(d) ? d : null;

    static IResult Json(JsonNode n, int status = 200) =>
        Results.Content(n.ToJsonString(Out), "application/json; charset=utf-8", null, status);

    static JsonNode Load(string name)
    {
        using var stream = typeof(StubServer).Assembly.GetManifestResourceStream(name);
        return JsonNode.Parse(stream, null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
    }
}
