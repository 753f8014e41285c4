/*
 * Holds one pricing list row read from camelCase JSON, plus JsonIgnore properties that turn those
 * fields into badges, labels and search text through the FiyatlamaGosterim helpers, GrCari and
 * TurkceArama. The init-only fields stay fixed after deserialization, and the derived values are
 * recomputed on each read. When SistemeGonderildi is set, the status badge shows the fixed
 * Resmileşti label instead of the status text. A queue badge appears only for queue codes that
 * KuyrukRozeti recognizes.
 */
using System.Globalization;
using System.Text.Json.Serialization;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Api.Client.Dtos;

public sealed record FiyatlamaListeDto
{
    [JsonPropertyName("seri")]
    public string? Seri { get; init; }

    [JsonPropertyName("sira")]
    public int Sira { get; init; }

    [JsonPropertyName("tarih")]
    public string? Tarih { get; init; }

    [JsonPropertyName("cariKodu")]
    public string? CariKodu { get; init; }

    [JsonPropertyName("cariUnvan")]
    public string? CariUnvan { get; init; }

    [JsonPropertyName("srmrkKodu")]
    public string? SrmrkKodu { get; init; }

    [JsonPropertyName("srmrkIsim")]
    public string? SrmrkIsim { get; init; }

    [JsonPropertyName("plasiyer")]
    public string? Plasiyer { get; init; }

    [JsonPropertyName("satirSayisi")]
    public int SatirSayisi { get; init; }

    [JsonPropertyName("toplamTutar")]
    public decimal ToplamTutar { get; init; }

    /// <summary>
    /// Used when the JSON leaves out durum.
    /// </summary>
    [JsonPropertyName("durum")]
    public string Durum { get; init; } = "FIYAT_BEKLIYOR";

    [JsonPropertyName("fiyatlayanAdi")]
    public string? FiyatlayanAdi { get; init; }

    [JsonPropertyName("onaylayanAdi")]
    public string? OnaylayanAdi { get; init; }

    [JsonPropertyName("gonderenAdi")]
    public string? GonderenAdi { get; init; }

    [JsonPropertyName("mikroDuzenleyen")]
    public string? MikroDuzenleyen { get; init; }

    [JsonPropertyName("fiyatT")]
    public string? FiyatT { get; init; }

    [JsonPropertyName("onayT")]
    public string? OnayT { get; init; }

    [JsonPropertyName("gonderimT")]
    public string? GonderimT { get; init; }

    [JsonPropertyName("sistemeGonderildi")]
    public bool SistemeGonderildi { get; init; }

    [JsonPropertyName("stoksuz")]
    public bool Stoksuz { get; init; }

    [JsonPropertyName("gibKuyrukDurum")]
    public string? GibKuyrukDurum { get; init; }

    [JsonPropertyName("gibKuyrukSira")]
    public int? GibKuyrukSira { get; init; }

    public const string ResmilestiEtiket = "Resmileşti";
    public const string MasrafEtiket = "Masraf";

    // ---- Türetilenler ------------------------

    [JsonIgnore]
    public bool GrMu => GrCari.BelgeMi(CariKodu, SrmrkKodu);

    /// <summary>
    /// Prefers SrmrkIsim for GR rows and CariUnvan otherwise; if that name is null or blank it
    /// falls back to CariKodu, and then to an empty string.
    /// </summary>
    [JsonIgnore]
    public string GosterimUnvan => (GrMu ? SrmrkIsim : CariUnvan) is { } ad && !string.IsNullOrWhiteSpace(ad)
        ? ad
        : CariKodu ?? string.Empty;

    [JsonIgnore]
    public string DurumEtiket => FiyatlamaGosterim.DurumEtiket(Durum);

    [JsonIgnore]
    public bool DurumBasarili => Durum == "GONDERILDI";

    [JsonIgnore]
    public bool ResmilestiRozeti => SistemeGonderildi;

    /// <summary>
    /// Returns the same value as ResmilestiRozeti.
    /// </summary>
    [JsonIgnore]
    public bool NotrRozet => ResmilestiRozeti;

    [JsonIgnore]
    public string RozetEtiket => ResmilestiRozeti ? ResmilestiEtiket : DurumEtiket;

    [JsonIgnore]
    public bool MasrafRozetiVar => Stoksuz;

    [JsonIgnore]
    public string? KuyrukRozetEtiket => FiyatlamaGosterim.KuyrukRozeti(GibKuyrukDurum, GibKuyrukSira);

    /// <summary>
    /// Only HATA and BELIRSIZ count as warnings; SIRADA and GONDERILIYOR still get a badge but no
    /// warning.
    /// </summary>
    [JsonIgnore]
    public bool KuyrukRozetiUyari => GibKuyrukDurum is "HATA" or "BELIRSIZ";

    /// <summary>
    /// True for exactly the four queue codes KuyrukRozeti maps, and false for null or unknown
    /// codes.
    /// </summary>
    [JsonIgnore]
    public bool KuyrukRozetiVar => KuyrukRozetEtiket is not null;

    /// <summary>
    /// When the actor for the current status has an empty name, its guard fails and matching moves
    /// on to the MikroDuzenleyen arm. For example, ONAYLANDI with an empty OnaylayanAdi and
    /// MikroDuzenleyen "X" gives "Mikro'da düzenleyen: X". FIYAT_BEKLIYOR has no arm of its own.
    /// </summary>
    [JsonIgnore]
    public string AktorIpucu => Durum switch
    {
        "GONDERILDI" when GonderenAdi is { Length: > 0 } g => $"Mikro'ya yazan: {g}",
        "ONAYLANDI" when OnaylayanAdi is { Length: > 0 } o => $"Onaylayan: {o}",
        "FIYATLANDI" when FiyatlayanAdi is { Length: > 0 } f => $"Fiyatlayan: {f}",
        _ when MikroDuzenleyen is { Length: > 0 } m => $"Mikro'da düzenleyen: {m}",
        _ => string.Empty,
    };

    /// <summary>
    /// Seri "A" with Sira 12 gives "A-12", and a blank Seri gives "12".
    /// </summary>
    [JsonIgnore]
    public string SeriSira => string.IsNullOrWhiteSpace(Seri) ? Sira.ToString() : $"{Seri}-{Sira}";

    [JsonIgnore]
    public string TarihGosterim => FiyatlamaGosterim.IsoGun(Tarih);

    [JsonIgnore]
    public string ToplamTutarText => FiyatlamaGosterim.Tl(ToplamTutar);

    /// <summary>
    /// Uses the invariant culture, so the count never gets culture-specific grouping.
    /// </summary>
    [JsonIgnore]
    public string KalemText => SatirSayisi.ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// Blank fields are dropped before the join so no extra spaces reach the normalizer. SeriSira
    /// is never empty, so the index always has content.
    /// </summary>
    [JsonIgnore]
    public string AramaIndeksi => TurkceArama.Normalize(string.Join(' ', new[]
    {
        SeriSira, CariUnvan, CariKodu, SrmrkIsim, Plasiyer,
    }.Where(s => !string.IsNullOrWhiteSpace(s))));

    /// <summary>
    /// Returns the same value as GrMu.
    /// </summary>
    [JsonIgnore]
    public bool GrRozetiVar => GrMu;
}
