/*
 * Immutable state of the stock-card opening screen: input fields, options loaded elsewhere,
 * code-availability status and save outcome, with computed properties deriving cleaned values,
 * missing items and whether saving is allowed. Validation is delegated to StokAcmaKurallari with
 * the record itself, and every derived property is recomputed on each read.
 */
using MineDor.Api.Client.Dtos;
using MineDor.Core.Util;

namespace MineDor.Api.Client.Kurallar;

/// <summary>Masaüstünde FormStokAcma kodu + isim + birim + KDV ekranının tüm kuralları. Saf, ağ yok; UI ve testler aynı kuralı kullanır.</summary>
public sealed record StokAcmaDurum
{
    public string Kod { get; init; } = "";
    public string Isim { get; init; } = "";
    public string Birim { get; init; } = "";
    public int KdvOrani { get; init; }
    public StokAcmaSecenekleriDto? Secenekler { get; init; }
    public bool AcmaAcik { get; init; } = true;
    public bool KodElleGirildi { get; init; }
    public bool KdvUyarisiGosterildi { get; init; }
    public StokAcmaKodDurumu KodDurumu { get; init; } = StokAcmaKodDurumu.Yok;
    public string? KodCakismaAdi { get; init; }
    public bool Kaydediliyor { get; init; }
    public StokAcYanitDto? Sonuc { get; init; }

    public string KodTemiz => StokKodu.Normalle(Kod);
    public string IsimTemiz => StokKodu.Normalle(Isim);
    /// <summary>
    /// Length limits apply to the normalized values, not to the raw input.
    /// </summary>
    public bool KodUzun => KodTemiz.Length > 25;
    public bool IsimUzun => IsimTemiz.Length > 254;

    /// <summary>
    /// Until options are loaded both option lists are empty rather than null.
    /// </summary>
    public IReadOnlyList<string> BirimSecenekleri => Secenekler?.Birimler ?? new List<string>();
    public IReadOnlyList<StokKdvSecenegiDto> KdvSecenekleri => Secenekler?.KdvSecenekleri ?? new List<StokKdvSecenegiDto>();
    /// <summary>
    /// Null when no loaded option has the current rate, including the default rate 0 when no 0%
    /// option exists.
    /// </summary>
    public StokKdvSecenegiDto? SeciliKdv => KdvSecenekleri.FirstOrDefault(k => k.Oran == KdvOrani);

    public IReadOnlySet<StokAcmaEksik> Eksikler => StokAcmaKurallari.Eksikler(this);

    /// <summary>Null ise kaydetmeye izin var.</summary>
    public string? KaydetEngeli
    {
        get
        {
            // Reasons are checked in order and only the first applies, so a closed screen is
            // reported even while options are still loading.
            if (!AcmaAcik) return "Stok açma şu an kapalı";
            if (Secenekler == null) return "Seçenekler yükleniyor";
            if (KodDurumu == StokAcmaKodDurumu.Dolu) return "Bu stok kodu kullanılıyor";
            if (KodDurumu == StokAcmaKodDurumu.Kontrol) return "Stok kodu kontrol ediliyor";
            return null;
        }
    }

    /// <summary>
    /// Saving is also blocked while a save is running and once a result exists, so the same stock
    /// card cannot be submitted twice.
    /// </summary>
    public bool Kaydedilebilir => Eksikler.Count == 0 && KaydetEngeli == null && !Kaydediliyor && Sonuc == null;

    /// <summary>
    /// The warning is needed at most once: after KdvUyarisiGosterildi is set it stays off whatever
    /// the code and name hold.
    /// </summary>
    public bool KdvUyarisiGerekli => !KdvUyarisiGosterildi
        && StokAcmaKurallari.KdvKontroluGerekli(KodTemiz, IsimTemiz);
}
