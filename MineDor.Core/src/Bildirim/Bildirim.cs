/*
 * Turns notification deep links into offer targets and reads push data payloads into a
 * case-sensitive string map with typed accessors. The two types share no state, and a payload's
 * Link value can be handed to TeklifCoz. Malformed input yields null or an empty payload.
 */
using System.Globalization;
using System.Text.Json;

namespace MineDor.Core.Bildirim;

/// <summary>Bildirimin işaret ettiği teklif (seri + sıra).</summary>
public sealed record TeklifHedefi(string Seri, int Sira);

/// <summary>
/// Bildirim derin bağlantılarını (<c>minedor://ekran/teklif/{seri}/{sira}</c>)
/// <see cref="TeklifHedefi"/>'ye çözer. Geçersiz bağlantıda <c>null</c> döner.
/// </summary>
public static class DerinBaglanti
{
    private const string Onek = "minedor://ekran/";
    private const string TeklifSegmenti = "teklif/";

    public static TeklifHedefi? TeklifCoz(string? link)
    {
        if (string.IsNullOrWhiteSpace(link))
        {
            return null;
        }
        var trimmed = link.Trim();
        if (!trimmed.StartsWith(Onek, StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }
        var govde = trimmed[Onek.Length..];
        if (!govde.StartsWith(TeklifSegmenti, StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }
        // Olası sorgu/parçacık kısmı atılır.
        var rota = govde[TeklifSegmenti.Length..];
        var ozelIndeks = rota.IndexOfAny(new[] { '?', '#' });
        if (ozelIndeks >= 0)
        {
            rota = rota[..ozelIndeks];
        }
        var parcalar = rota.Split('/');
        // Exactly two parts are required, so a trailing slash or an extra segment, as in
        // teklif/A/12/, is rejected.
        if (parcalar.Length != 2)
        {
            return null;
        }
        string seri;
        try
        {
            seri = Uri.UnescapeDataString(parcalar[0]).Trim();
        }
        catch (UriFormatException)
        {
            return null;
        }
        if (seri.Length == 0)
        {
            return null;
        }
        // Zero, negative and non-numeric order numbers are rejected, and parsing uses the
        // invariant culture.
        if (!int.TryParse(parcalar[1], System.Globalization.NumberStyles.Integer,
            System.Globalization.CultureInfo.InvariantCulture, out var sira) || sira <= 0)
        {
            return null;
        }
        return new TeklifHedefi(seri, sira);
    }
}

/// <summary>
/// Push bildiriminin string-string veri yükü için salt okuyucu. Eksik alan
/// <see cref="Metin"/>/<see cref="Sayi"/> üzerinden varsayılan değere düşer.
/// </summary>
public sealed class PushYuku
{
    /// <summary>
    /// Shared empty instance returned for every blank, non-object or unparsable input.
    /// </summary>
    private static readonly PushYuku Bos = new(new Dictionary<string, string>(StringComparer.Ordinal));

    private readonly IReadOnlyDictionary<string, string> _veri;

    private PushYuku(IReadOnlyDictionary<string, string> veri) => _veri = veri;

    /// <summary>
    /// JSON nesnesini ayrıştırır; string olmayan değerler ham JSON metni olarak,
    /// <c>null</c> değerler hiç alınmaz. Geçersiz girdide boş yük döner.
    /// </summary>
    public static PushYuku Coz(string? ham)
    {
        if (string.IsNullOrWhiteSpace(ham))
        {
            return Bos;
        }
        try
        {
            using var belge = JsonDocument.Parse(ham);
            if (belge.RootElement.ValueKind != JsonValueKind.Object)
            {
                return Bos;
            }
            // The ordinal comparer makes keys case-sensitive, so a field named Type is not read by
            // Tip.
            var sozluk = new Dictionary<string, string>(StringComparer.Ordinal);
            foreach (var prop in belge.RootElement.EnumerateObject())
            {
                // Numbers, booleans, arrays and objects keep their raw JSON text, so a numeric
                // sira of 5 is stored as "5" and still parses in Sayi.
                var deger = prop.Value.ValueKind switch
                {
                    JsonValueKind.String => prop.Value.GetString(),
                    JsonValueKind.Null or JsonValueKind.Undefined => null,
                    _ => prop.Value.GetRawText(),
                };
                if (deger is not null)
                {
                    // Indexer assignment means a repeated key keeps its last value.
                    sozluk[prop.Name] = deger;
                }
            }
            return new PushYuku(sozluk);
        }
        catch (JsonException)
        {
            return Bos;
        }
    }

    /// <summary>
    /// Built on Metin, so a missing field gives an empty string, not null.
    /// </summary>
    public string? Tip => Metin("type");

    public string? Baslik => Metin("title");

    public string? Govde => Metin("body");

    public long? BildirimId => Sayi("bildirimId");

    public string? Seri => Metin("seri");

    /// <summary>
    /// Values outside the int range give null instead of overflowing.
    /// </summary>
    public int? Sira => (long?)Sayi("sira") is { } s && s is >= int.MinValue and <= int.MaxValue
        ? (int)s
        : null;

    /// <summary>Sunucunun gönderdiği derin bağlantı, varsa.</summary>
    public string? Link =>
        _veri.TryGetValue("link", out var metin) && metin.Length > 0 ? metin : null;

    /// <summary>
    /// A missing field returns an empty string, whereas Link turns an empty value into null.
    /// </summary>
    public string Metin(string alan) => _veri.TryGetValue(alan, out var metin) ? metin : string.Empty;

    /// <summary>
    /// Gives null when the field is missing or not a plain integer, so 12.0 or 1e3 give null.
    /// </summary>
    private long? Sayi(string alan) =>
        _veri.TryGetValue(alan, out var metin)
        && long.TryParse(metin, NumberStyles.Integer, CultureInfo.InvariantCulture, out var sayi) ? sayi : null;
}
