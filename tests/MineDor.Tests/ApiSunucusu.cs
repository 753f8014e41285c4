using System.Net;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json.Nodes;

// Tests share the process-wide stand-in, environment variables and local folders: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MineDor.Tests;

/// <summary>
/// The API stand-in (stubs/ApiServer) hosted in the test process on a free loopback port, one per test run.
/// Tests put answers with <see cref="KoyAsync"/> and read what the program sent with <see cref="SonGovdeAsync"/>.
/// </summary>
public static class ApiSunucusu
{
    private static readonly Lazy<string> _adres = new(Baslat);
    private static readonly HttpClient _http = new();

    public static string Adres => _adres.Value;

    private static string Baslat()
    {
        var dinleyici = new TcpListener(IPAddress.Loopback, 0);
        dinleyici.Start();
        var port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
        dinleyici.Stop();
        var adres = $"http://127.0.0.1:{port}";
        var veri = Path.Combine(AppContext.BaseDirectory, "data.json");
        var giris = Assembly.Load("MineDor.ApiServer").EntryPoint!;
        var args = new[] { "--urls", adres, "--data", veri };
        new Thread(() => giris.Invoke(null, new object[] { args })) { IsBackground = true }.Start();
        for (var i = 0; i < 100; i++)
        {
            try
            {
                using var c = new TcpClient();
                c.Connect(IPAddress.Loopback, port);
                return adres;
            }
            catch (SocketException) { Thread.Sleep(100); }
        }
        throw new InvalidOperationException("API stand-in did not start at " + adres);
    }

    public static async Task KoyAsync(string anahtar, object? deger) =>
        (await _http.PutAsJsonAsync(Adres + "/__store", new { key = anahtar, value = deger })).EnsureSuccessStatusCode();

    public static async Task<JsonNode?> SonGovdeAsync(string anahtar)
    {
        var yanit = await _http.GetAsync(Adres + "/__store/last?key=" + Uri.EscapeDataString(anahtar));
        return yanit.IsSuccessStatusCode ? JsonNode.Parse(await yanit.Content.ReadAsStringAsync()) : null;
    }
}
