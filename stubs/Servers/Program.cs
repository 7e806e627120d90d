// Stand-ins for the servers that the installer and its libraries talk to, all on this machine
// (stubs/start.sh points their host names at 127.0.0.1):
//  - the download server, Configuration's EU and CN hosts over https (UpdatehWebClient): a plain
//    sign-in that issues a token, and real downloads of zip archives built from the data folder,
//    whole or split in parts (Archives.cs);
//  - the registration and activation server, www.registration-server.example (ServerConnection):
//    a licence server, so it always refuses;
//  - the time server, timeserver.example (Ban.GetTimeFromServer): answers the current time.
// Arguments: --data <folder of one folder per resource> --certs <folder with server.crt, server.key>
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

var builder = WebApplication.CreateBuilder(args);
string certs = builder.Configuration["certs"];
builder.WebHost.ConfigureKestrel(kestrel =>
{
    kestrel.Listen(IPAddress.Loopback, 80);
    kestrel.Listen(IPAddress.Loopback, 443, listen => listen.UseHttps(
        X509Certificate2.CreateFromPemFile(Path.Combine(certs, "server.crt"), Path.Combine(certs, "server.key"))));
});
var app = builder.Build();
var archives = new Archives(builder.Configuration["data"], Path.Combine(Path.GetTempPath(), "installer-stubs-" + Environment.ProcessId));

// Download server: sign-in issues a token to whoever asks.
app.MapPost("/api/Auth/AuthCode", () => Results.Json(Guid.NewGuid().ToString("N")));

app.MapGet("/api/auth/GetDownloadInfo", (string resource) => archives.Parts(resource).Count.ToString());

app.MapGet("/api/auth/GetDownloadParts", (string resource, int index) =>
{
    var parts = archives.Parts(resource);
    return index >= 0 && index < parts.Count ? Results.File(parts[index], "application/octet-stream") : Results.NotFound();
});

app.MapGet("/api/auth/GetDownloadResources", (string resource) =>
{
    string whole = archives.Whole(resource);
    return whole != null ? Results.File(whole, "application/zip") : Results.NotFound();
});

// Registration and activation server: a licence server stand-in refuses every request.
app.MapPost("/api/{type}", (string type) => "SERIAL_NOT_VALID");

// Time server: the current time in UTC, as a JSON string that Json.NET keeps a string.
app.MapGet("/api/Dialogo/get_time", () => Results.Json(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")));

app.Run();
