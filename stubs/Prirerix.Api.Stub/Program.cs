// Stand-in for the ticketing platform's web API, for local runs and tests: entry point.
// Start: dotnet run --project stubs/Prirerix.Api.Stub -- --urls http://127.0.0.1:5080
var app = Prirerix.Api.Stub.StubServer.Build(args);
if (!args.Any(a => a.StartsWith("--urls", StringComparison.OrdinalIgnoreCase)))
    app.Urls.Add("http://127.0.0.1:5080");
app.Run();
