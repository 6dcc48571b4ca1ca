// Stand-in for the VK API server, which can't be had here: an HTTP server on 127.0.0.1, at the
// port its caller picks, that answers every POST with a flat JSON object of the fields it
// received, in the form that VKRequests.DecodeJSON reads. A file part is answered with its file
// name and its size in bytes. No canned answers.
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

public class VkApiServer
{
    readonly WebApplication app;

    public VkApiServer(int port)
    {
        WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls("http://127.0.0.1:" + port);
        app = builder.Build();
        app.MapPost("/{**path}", async (HttpRequest request) =>
        {
            IFormCollection form = await request.ReadFormAsync();
            var pairs = form.Select(field => JsonSerializer.Serialize(field.Key) + ": " + JsonSerializer.Serialize(field.Value.ToString()))
                .Concat(form.Files.Select(file => JsonSerializer.Serialize(file.Name) + ": " + JsonSerializer.Serialize(file.FileName + " (" + file.Length + " bytes)")));
            return Results.Text("{" + string.Join(", ", pairs) + "}", "application/json");
        });
        app.StartAsync().Wait();
    }

    public void Stop()
    {
        app.StopAsync().Wait();
    }
}
