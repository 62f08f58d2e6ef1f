// Stand-in for the TV service that MainWindow reads (channel guide, 24/7 playlists) and a plain stand-in
// of its ad service, with the media that its data names under /media/. Listens on http://localhost:8080.
using System.Text.Json.Nodes;
using Microsoft.Extensions.FileProviders;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var data = Path.Combine(app.Environment.ContentRootPath, "data");

app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "media")),
    RequestPath = "/media"
});

app.MapGet("/mytv/api.php", (string action) =>
    action == "get_all" ? Results.File(Path.Combine(data, "guide.json"), "application/json") : Results.NotFound());

app.MapGet("/mytv/247/{id}.json", (string id) =>
{
    var path = Path.Combine(data, "247", id + ".json");
    if (!File.Exists(path)) return Results.NotFound();
    var series = JsonNode.Parse(File.ReadAllText(path))!;
    var playlist = series["playlist"]!.AsArray();
    return Results.Json(new { total_duration = playlist.Sum(ep => (double)ep!["duration"]!), playlist });
});

app.MapGet("/mytv/ad.php", () =>
{
    var ads = JsonNode.Parse(File.ReadAllText(Path.Combine(data, "ads.json")))!.AsArray();
    return Results.Json(new { ad_url = (string)ads[Random.Shared.Next(ads.Count)]! });
});

app.Run("http://localhost:8080");
