using Microsoft.UI;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using Windows.UI;

namespace MineDor.Desktop.ViewModels;

/// <summary>Bir kırılım çipinin görünümü: anahtar, etiket ve seçili olup olmadığı.</summary>
public sealed record CipGorunumu(string Anahtar, string Etiket, bool Secili);

/// <summary>
/// Rapor ekranındaki bir satır. Üç gösterim biçimi:
/// <list type="bullet">
///   <item><description><b>Kart</b> — solda ad ve altında isteğe bağlı açıklama, sağda değer;
///     <see cref="Pay"/> verilirse oran şeridi de çizilir;</description></item>
///   <item><description><b>Başlık</b> — marka renginde bölüm başlığı;</description></item>
///   <item><description><b>Not</b> — varsayılan olarak ikincil renkli düz yazı.</description></item>
/// </list>
/// </summary>
public sealed partial record PatronRaporSatiri
{
    private enum SatirTuru
    {
        Kart,
        Baslik,
        Not,
    }

    private readonly SatirTuru _tur;
    private readonly string _sol;
    private readonly string _solAlt = string.Empty;
    private readonly int _solAltSatiri;
    private readonly string _sag;
    private readonly Brush _sagFirca;
    private readonly string _detay = string.Empty;
    private readonly string _uyari = string.Empty;
    private readonly Brush _uyariFircasi = PatronFircalari.Amber;
    private readonly int _uyariSatiri;
    private readonly double? _pay;
    private readonly Brush _payFircasi = PatronFircalari.Marka;
    private readonly Brush _notFircasi = PatronFircalari.Ikincil;
    private readonly int _notSatiri;

    private PatronRaporSatiri(string sol, string? solAlt, string sag, Brush? sagFirca)
    {
        _sol = sol;
        _solAlt = solAlt ?? string.Empty;
        _sag = sag;
        _sagFirca = sagFirca ?? PatronFircalari.Birincil;
    }

    /// <summary>Kart satırı: sol ad (geniş karta yayılır), sol altta dar satırla açıklama, sağda değer.</summary>
    public static PatronRaporSatiri Kart(string sol, string? solAlt, string sag, Brush? sagFirca = null) =>
        new(sol, solAlt, sag, sagFirca) { Tur = SatirTuru.Kart };

    /// <summary>Başlık satırı.</summary>
    public static PatronRaporSatiri Baslik(string metin) => new(metin, null, string.Empty, null) { Tur = SatirTuru.Baslik };

    /// <summary>Düz not satırı; fırça verilmezse ikincil renk.</summary>
    public static PatronRaporSatiri Not(string metin, Brush? firca = null) =>
        new(metin, null, string.Empty, null) { Tur = SatirTuru.Not, NotFircasi = firca ?? PatronFircalari.Ikincil };
    /// <summary>
    /// Tur is set only through the Kart, Baslik and Not factories; the constructor leaves it at the
    /// enum default, Kart, so any row made without a factory shows as a card.
    /// </summary>
    private SatirTuru Tur { get => _tur; init => _tur = value; }

    public string Sol => _sol;

    /// <summary>Sol sütunun altındaki ince açıklama satırı.</summary>
    public string SolAlt => _solAlt;
    /// <summary>
    /// Visibility depends on the text alone; an empty text hides the line, which is why the
    /// constructor turns a null solAlt into an empty string.
    /// </summary>
    public bool SolAltGorunur => SolAlt.Length > 0;
    public int SolAltSatiri { get => _solAltSatiri; init => _solAltSatiri = value; }
    public string Sag => _sag;
    public Brush SagFirca => _sagFirca;

    /// <summary>Satırın ek ayrıntı metni.</summary>
    public string Detay { get => _detay; init => _detay = value; }
    public bool DetayGorunur => Detay.Length > 0;

    /// <summary>Satırın altındaki uyarı notu.</summary>
    public string Uyari { get => _uyari; init => _uyari = value; }
    public bool UyariGorunur => Uyari.Length > 0;
    public Brush UyariFircasi { get => _uyariFircasi; init => _uyariFircasi = value; }
    public int UyariSatiri { get => _uyariSatiri; init => _uyariSatiri = value; }

    /// <summary>Kart üzerindeki oran şeridinin doluluğu (0–1) — verilirse satır bir oran/pay çubuğu biçiminde çizilir.</summary>
    public double? Pay { get => _pay; init => _pay = value; }
    /// <summary>
    /// Pay may be null or outside 0–1; clamping keeps the share bar within its track, so null draws
    /// an empty bar, 1.4 draws a full one and -0.2 an empty one.
    /// </summary>
    public double PayDegeri => Math.Clamp(Pay ?? 0.0, 0.0, 1.0);
    /// <summary>Oran şeridi yalnız pay verilmiş satırda çizilir.</summary>
    public bool PayGorunur => Pay.HasValue;
    public Brush PayFircasi { get => _payFircasi; init => _payFircasi = value; }

    /// <summary>
    /// The init accessor is private, so a note's colour can be chosen only through the Not factory;
    /// a with-expression outside this record cannot change it.
    /// </summary>
    public Brush NotFircasi { get => _notFircasi; private init => _notFircasi = value; }
    public int NotSatiri { get => _notSatiri; init => _notSatiri = value; }

    public bool KartMi => Tur == SatirTuru.Kart;
    public bool BaslikMi => Tur == SatirTuru.Baslik;
    public bool NotMu => Tur == SatirTuru.Not;
    public Brush BaslikFircasi => PatronFircalari.Marka;
}

/// <summary>Rapor sekmelerinin ortak yardımcıları: kırılım çipleri, işaret ve pay fırçaları, aralık etiketi ve kırılım doluluğu satırları.</summary>
public static class PatronRaporYardimcisi
{
    /// <summary>
    /// Matching is ordinal and case-sensitive, so a chip is selected only when its key equals
    /// secili exactly; an unmatched key leaves every chip unselected.
    /// </summary>
    public static IReadOnlyList<CipGorunumu> Cipler(IReadOnlyList<KirilimSecenegi> secenekler, string secili) =>
        secenekler.Select(k => new CipGorunumu(k.Anahtar, k.Etiket, string.Equals(k.Anahtar, secili, StringComparison.Ordinal))).ToList();

    /// <summary>Tutar pozitifse yeşil, negatifse kırmızı, sıfıra yakınsa birincil renk.</summary>
    public static Brush IsaretFircasi(double tutar) => tutar > 0.005 ? PatronFircalari.Yesil : tutar < -0.005 ? PatronFircalari.Kirmizi : PatronFircalari.Birincil;

    /// <summary>Kırılımsız satırda nötr, kırılımlı satırda marka rengi.</summary>
    public static Brush PayFircasi(bool kirilimsiz) => kirilimsiz ? PatronFircalari.Notr : PatronFircalari.Marka;

    /// <summary>Aralık metnini ön ek ve ekle birleştirir; konsolide modda <c>" · tüm firmalar"</c> eklenir. Aralık metni yoksa boş döner.</summary>
    public static string Aralik(string baslangic, string bitis, bool konsolide, string onEk = "", string ek = "") =>
        PatronRaporKurallari.AralikMetni(baslangic, bitis) is { } aralik
            ? onEk + aralik + ek + (konsolide ? " · tüm firmalar" : string.Empty)
            : string.Empty;

    /// <summary>Kırılım doluluğu satırlarını ekler: <paramref name="hepsi"/> değilse yalnız anlamsız kırılımlar gösterilir.
    /// Liste boşsa ve <paramref name="bosMetin"/> da verilmediyse hiçbir satır eklenmez.</summary>
    public static void DolulukEkle(ICollection<PatronRaporSatiri> satirlar, IReadOnlyList<PatronKirilimDoluluk> doluluk, bool hepsi,
        bool anlamliNotu = false, string baslik = "Kırılım doluluğu", string? bosMetin = null, string? ozet = null)
    {
        ArgumentNullException.ThrowIfNull(satirlar);
        // When hepsi is false, only the rows that the rule set marks as meaningless are kept.
        IReadOnlyList<PatronKirilimDoluluk> gosterilen = hepsi ? doluluk : PatronRaporKurallari.AnlamsizDoluluklar(doluluk);
        // Nothing is added at all, not even the heading, when the filtered list is empty and no
        // empty-list text is given.
        if (gosterilen.Count == 0 && bosMetin is null)
            return;

        satirlar.Add(PatronRaporSatiri.Baslik(baslik));
        // A heading is always added when bosMetin is given, so an empty list still shows a titled
        // section with that note under it.
        if (gosterilen.Count == 0 && bosMetin is not null)
            satirlar.Add(PatronRaporSatiri.Not(bosMetin));
        foreach (PatronKirilimDoluluk d in gosterilen)
            satirlar.Add(PatronRaporSatiri.Kart(sol: PatronRaporKurallari.DolulukAdi(d), solAlt: d.Anlamli ? null : "kırılım anlamsız",
                    sag: PatronRaporKurallari.DolulukSayaci(d), sagFirca: d.Anlamli ? null : PatronFircalari.Amber)
                with
                {
                    // The row starts as a card and a with-expression adds the warning fields,
                    // because the Kart factory takes no warning arguments.
                    Uyari = PatronRaporKurallari.DolulukNotuGorunur(d, anlamliNotu) ? d.Not : string.Empty,
                    UyariFircasi = d.Anlamli ? PatronFircalari.Ikincil : PatronFircalari.Amber, UyariSatiri = 2,
                });
        // The summary note gets its line count set to 2 through a with-expression, since the Not
        // factory takes no line count.
        if (ozet is not null)
            satirlar.Add(PatronRaporSatiri.Not(ozet) with { NotSatiri = 2 });
    }
}
