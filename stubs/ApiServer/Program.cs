// Stand-in for the program's business API server (LorrelinApi:BaseUrl points here); answers only from its data file and test writes.
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

// Başlatma: dotnet run --project stubs/ApiServer -- --urls http://127.0.0.1:PORT --data yol/data.json
var builder = WebApplication.CreateBuilder(args);

// Yalnız loopback: --urls verilmezse 127.0.0.1:5000; loopback olmayan adres reddedilir.
var adresler = (builder.Configuration["urls"] ?? "http://127.0.0.1:5000")
    .Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
foreach (var adres in adresler)
    if (!Uri.TryCreate(adres, UriKind.Absolute, out var uri) || !uri.IsLoopback)
        throw new ArgumentException($"Yalnız loopback adresi dinlenir: {adres}");
builder.WebHost.UseUrls(adresler);

// Veri dosyası: { "tokenSuresiDakika": 60, "users": [ {kullaniciAdi, sifre, ...yanıt alanları} ],
//                 "routes": { "GET /yol": yanıt, "POST /yol": yanıt, ... } }
var veriYolu = builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
var veri = JsonNode.Parse(File.ReadAllText(veriYolu)) as JsonObject ?? new JsonObject();
var kullanicilar = veri["users"] as JsonArray ?? new JsonArray();
var tokenSuresi = TimeSpan.FromMinutes(veri["tokenSuresiDakika"]?.GetValue<double>() ?? 60);

// "METHOD /yol" (sorgu varsa "METHOD /yol?sorgu") -> yanıt.
var depo = new ConcurrentDictionary<string, JsonNode?>(StringComparer.OrdinalIgnoreCase);
foreach (var (anahtar, yanit) in veri["routes"] as JsonObject ?? new JsonObject())
    depo[anahtar] = yanit?.DeepClone();

var tokenlar = new ConcurrentDictionary<string, DateTimeOffset>();
// "METHOD /yol" -> son gelen gövde / başlıklar (testler okur).
var gelenGovdeler = new ConcurrentDictionary<string, JsonNode?>(StringComparer.OrdinalIgnoreCase);
var gelenBasliklar = new ConcurrentDictionary<string, JsonObject>(StringComparer.OrdinalIgnoreCase);

var app = builder.Build();

// ---- Test yolları (kimlik istemez) ----

// { "key": "GET /cariler", "value": ... } yazar; "value" yoksa anahtarı siler.
app.MapPut("/__store", async (HttpContext http) =>
{
    var istek = await JsonNode.ParseAsync(http.Request.Body) as JsonObject;
    var anahtar = istek?["key"]?.GetValue<string>();
    if (string.IsNullOrWhiteSpace(anahtar)) return Results.BadRequest();
    if (istek!.TryGetPropertyValue("value", out var deger)) depo[anahtar] = deger?.DeepClone();
    else depo.TryRemove(anahtar, out _);
    return Results.NoContent();
});

app.MapGet("/__store/last", (string key) =>
    gelenGovdeler.TryGetValue(key, out var govde) ? Results.Text(govde?.ToJsonString() ?? "null", "application/json") : Results.NotFound());

app.MapGet("/__store/headers", (string key) =>
    gelenBasliklar.TryGetValue(key, out var basliklar) ? Results.Text(basliklar.ToJsonString(), "application/json") : Results.NotFound());

// Tüm oturumları düşürür: sonraki istekler 401 alır (oturum yenileme yolu için).
app.MapDelete("/__store/tokens", () => { tokenlar.Clear(); return Results.NoContent(); });

// ---- Giriş: LoginRequestDto { KullaniciAdi, Sifre, AppId } -> LoginResponseDto ----
app.MapPost("/login", async (HttpContext http) =>
{
    var govde = await GovdeOku(http, "POST /login");
    var istek = govde as JsonObject;
    string? Alan(string ad) => istek?.FirstOrDefault(p => string.Equals(p.Key, ad, StringComparison.OrdinalIgnoreCase)).Value?.ToString();
    var kullaniciAdi = Alan("KullaniciAdi");
    var sifre = Alan("Sifre");

    var kullanici = kullanicilar.OfType<JsonObject>().FirstOrDefault(k =>
        kullaniciAdi is not null && k["kullaniciAdi"]?.ToString() == kullaniciAdi && k["sifre"]?.ToString() == sifre);
    if (kullanici is null)
        return Results.Json(new { basarili = false }, statusCode: StatusCodes.Status401Unauthorized);

    var token = Guid.NewGuid().ToString("N");
    var sonKullanma = DateTimeOffset.UtcNow.Add(tokenSuresi);
    tokenlar[token] = sonKullanma;

    var yanit = (JsonObject)kullanici.DeepClone();
    yanit.Remove("sifre");
    yanit["basarili"] = true;
    yanit["token"] = token;
    yanit["tokenSonKullanma"] = sonKullanma.ToString("o");
    return Results.Text(yanit.ToJsonString(), "application/json");
});

// ---- Diğer tüm yollar (her yöntem, noktalı yollar dahil): Bearer token ister, yanıtı depodan verir ----
app.MapFallback("{**yol}", async (HttpContext http) =>
{
    var anahtar = $"{http.Request.Method} {http.Request.Path.Value}";
    await GovdeOku(http, anahtar);

    var yetki = http.Request.Headers.Authorization.ToString();
    if (!yetki.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)
        || !tokenlar.TryGetValue(yetki[7..].Trim(), out var son) || son <= DateTimeOffset.UtcNow)
    {
        http.Response.StatusCode = StatusCodes.Status401Unauthorized;
        return;
    }

    // Önce sorgusuyla birlikte, sonra sorgusuz anahtar.
    if (!depo.TryGetValue(anahtar + http.Request.QueryString.Value, out var yanit) && !depo.TryGetValue(anahtar, out yanit))
    {
        // GET için kayıt yoksa 404; yazma istekleri boş başarı alır.
        http.Response.StatusCode = HttpMethods.IsGet(http.Request.Method) ? StatusCodes.Status404NotFound : StatusCodes.Status204NoContent;
        return;
    }

    // { "$status": 426, "$body": ... } biçimindeki kayıt o durum koduyla (ve varsa gövdeyle) yanıtlanır.
    if (yanit is JsonObject zarf && zarf["$status"] is JsonNode durum)
    {
        http.Response.StatusCode = durum.GetValue<int>();
        if (!zarf.TryGetPropertyValue("$body", out yanit)) return;
    }
    http.Response.ContentType = "application/json; charset=utf-8";
    await http.Response.WriteAsync(yanit?.ToJsonString() ?? "null");
});

app.Run();

// Gövdeyi okur; yazma isteklerinde gövdeyi, her istekte başlıkları anahtarın altında saklar.
async Task<JsonNode?> GovdeOku(HttpContext http, string anahtar)
{
    using var okuyucu = new StreamReader(http.Request.Body);
    var metin = await okuyucu.ReadToEndAsync();
    JsonNode? govde;
    try { govde = JsonNode.Parse(metin); }
    catch (JsonException) { govde = JsonValue.Create(metin); }

    gelenBasliklar[anahtar] = new JsonObject(http.Request.Headers.Select(h =>
        KeyValuePair.Create(h.Key, (JsonNode?)JsonValue.Create(h.Value.ToString()))));
    if (!HttpMethods.IsGet(http.Request.Method)) gelenGovdeler[anahtar] = govde;
    return govde;
}
