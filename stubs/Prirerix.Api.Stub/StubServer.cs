// Stand-in for the ticketing platform's web API, for local runs and tests: host, sign-in check and the
// way tests start it in-process on a free loopback port and stop it.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Prirerix.Api.Stub
{
    public sealed class StubServer : IAsyncDisposable
    {
        WebApplication _app;

        /// <summary>Base URL with a trailing slash, e.g. http://127.0.0.1:41234/ (the PayTec terminal is under paytec/).</summary>
        public string BaseUrl { get; private set; }

        public static async Task<StubServer> StartAsync(int port = 0, string seedFile = null)
        {
            var app = Build(new[] { "--urls", $"http://127.0.0.1:{port}" }, seedFile);
            await app.StartAsync();
            var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            return new StubServer { _app = app, BaseUrl = address.TrimEnd('/') + "/" };
        }

        public async Task StopAsync()
        {
            if (_app == null)
                return;
            await _app.StopAsync();
            await _app.DisposeAsync();
            _app = null;
        }

        public ValueTask DisposeAsync() => new(StopAsync());

        public static WebApplication Build(string[] args, string seedFile = null)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            var store = new Store(File.ReadAllText(seedFile ?? app.Configuration["seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json")));
            var gate = new SemaphoreSlim(1, 1);

            // One request at a time, so the handlers need no locks of their own.
            app.Use(async (c, next) =>
            {
                await gate.WaitAsync();
                try
                {
                    var path = c.Request.Path.Value ?? "";
                    var open = path.Equals("/ApiStatus", StringComparison.OrdinalIgnoreCase)
                        || path.StartsWith("/connect/", StringComparison.OrdinalIgnoreCase)
                        || path.StartsWith("/paytec", StringComparison.OrdinalIgnoreCase);
                    var header = c.Request.Headers.Authorization.ToString();
                    if (header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) && store.Tokens.TryGetValue(header[7..].Trim(), out var userId))
                        c.Items["userId"] = userId;
                    else if (!open)
                    {
                        c.Response.StatusCode = StatusCodes.Status401Unauthorized;
                        return;
                    }
                    await next(c);
                }
                finally
                {
                    gate.Release();
                }
            });

            app.MapGet("/ApiStatus", () => StubHelpers.Json(true));
            AuthRoutes.Map(app, store);
            MasterDataRoutes.Map(app, store);
            OrderRoutes.Map(app, store);
            PaytecRoutes.Map(app, store);
            return app;
        }
    }
}
