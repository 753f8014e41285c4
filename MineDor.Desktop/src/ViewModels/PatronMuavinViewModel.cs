/*
 * Shows the movements of one account for a chosen period. The selection and the loaded data live
 * in a PatronRaporYukleyici built by PatronHesapKurallari.MuavinYukleyici, and the same loader
 * instance is given to the PatronRaporEkrani base. Yansit rebuilds the period chips and raises
 * notifications on every call, but rebuilds the movement rows only when the loader holds a
 * different data object. SecimYapAsync just forwards a new selection to the loader.
 * PatronMuavinSatiri turns one movement into display strings for a list row.
 */
using System.Collections.ObjectModel;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Patron;

namespace MineDor.Desktop.ViewModels;

/// <summary>Bir hesabın hareketleri (muavin), dönem seçenekli. Bkz. <see cref="PatronHesapKurallari.MuavinDonemleri"/>.</summary>
public sealed class PatronMuavinViewModel : PatronRaporEkrani
{
    /// <summary>Özel aralık çipinin anahtarı (<see cref="MuavinSecimi.Ozel"/>).</summary>
    public const string OzelAnahtar = "ozel";

    private readonly PatronRaporYukleyici<MuavinSecimi, PatronHesapHareketleri> _yukleyici;
    private readonly string? _baslikYedegi;

    /// <summary>Son yansıtılan veri; referans eşitliğiyle karşılaştırılır.</summary>
    private PatronHesapHareketleri? _yansitilan;

    /// <summary>
    /// Builds the loader from the repository, key, firm and account with today's period rule and
    /// the shared error text, then chains so the same loader reaches both the base and _yukleyici.
    /// </summary>
    public PatronMuavinViewModel(IPatronRepository repository, string anahtar, string firma, string hesap, string? baslikYedegi)
        : this(PatronHesapKurallari.MuavinYukleyici(repository, anahtar, firma, hesap, RaporDonemleri.Bugun, PatronHata.Mesaj), baslikYedegi)
    {
    }

    private PatronMuavinViewModel(
        PatronRaporYukleyici<MuavinSecimi, PatronHesapHareketleri> yukleyici,
        string? baslikYedegi)
        : base(yukleyici)
    {
        _yukleyici = yukleyici;
        _baslikYedegi = baslikYedegi;
        // Runs once at construction, after both fields are set, so chips exist before any load;
        // with no data yet and _yansitilan null, the rows are not rebuilt.
        Yansit();
    }

    /// <summary>
    /// Title order: account name, account code, constructor fallback, then the fixed text.
    /// </summary>
    public string Baslik => _yukleyici.Veri?.HesapAd ?? _yukleyici.Veri?.HesapKod ?? _baslikYedegi ?? "Hesap hareketleri";

    /// <summary>Etkin seçim.</summary>
    public MuavinSecimi Secim => _yukleyici.Parametre;

    public IReadOnlyList<CipGorunumu> SecimCipleri { get; private set; } = Array.Empty<CipGorunumu>();

    /// <summary>Verinin kapsadığı aralığı yansıtan tek satır; yoksa boş.</summary>
    public string AralikMetni { get; private set; } = string.Empty;

    public bool AralikGorunur => AralikMetni.Length > 0;

    public PatronTutarSatiri? DevirSatiri { get; private set; }

    public PatronTutarSatiri? KapanisSatiri { get; private set; }

    public ObservableCollection<PatronMuavinSatiri> Satirlar { get; } = new();

    /// <summary>Liste kırpıldıysa gösterilen not; kapanış bakiyesi dönemin tamamını kapsar.</summary>
    public string KirpmaNotu { get; private set; } = string.Empty;

    public bool KirpmaNotuGorunur => KirpmaNotu.Length > 0;

    /// <summary>Dönemde hareket yok. Devir ve kapanış ayrı satırlarda gösterilir.</summary>
    public bool BosGorunur { get; private set; }

    public string BosMetni => "Bu aralıkta hareket yok. Devir ve kapanış yukarıda.";

    public Task SecimYapAsync(MuavinSecimi secim) => _yukleyici.ParametreDegistirAsync(secim);

    protected override void Yansit()
    {
        SecimCipleri = CipleriKur(_yukleyici.Parametre);
        PatronHesapHareketleri? veri = _yukleyici.Veri;
        // Skips clearing and refilling Satirlar when only the selection changed and the loader
        // still holds the same object.
        if (!ReferenceEquals(veri, _yansitilan))
        {
            _yansitilan = veri;
            VeriyiYansit(veri);
        }
        // Raised on every call, even when the data was unchanged, because the chips and the
        // selection may have moved.
        foreach (string ad in new[]
        {
            nameof(Baslik), nameof(Secim), nameof(SecimCipleri),
            nameof(AralikMetni), nameof(AralikGorunur),
            nameof(DevirSatiri), nameof(KapanisSatiri),
            nameof(KirpmaNotu), nameof(KirpmaNotuGorunur),
            nameof(BosGorunur),
        })
        {
            OnPropertyChanged(ad);
        }
    }

    private void VeriyiYansit(PatronHesapHareketleri? m)
    {
        Satirlar.Clear();
        // Null data resets every field so values from the previous period do not stay on screen.
        if (m is null)
        {
            AralikMetni = string.Empty;
            DevirSatiri = null;
            KapanisSatiri = null;
            KirpmaNotu = string.Empty;
            BosGorunur = false;
            return;
        }
        // A null range text becomes empty, which hides the range line.
        AralikMetni = PatronRaporKurallari.AralikMetni(m.Baslangic, m.Bitis) ?? string.Empty;
        // Labels name the boundary dates: carry-over is the balance before the start date, closing
        // is the balance at the end date.
        DevirSatiri = new PatronTutarSatiri(
            "Devir (" + PatronMetin.Tarih(m.Baslangic) + " öncesi)", m.Devir);
        KapanisSatiri = new PatronTutarSatiri(
            "Kapanış (" + PatronMetin.Tarih(m.Bitis) + ")", m.KapanisBakiyesi, kalin: true);
        KirpmaNotu = m.Kirpildi
            ? "Liste kırpıldı — yalnız en ESKİ satırlar gösteriliyor. Kapanış bakiyesi dönemin TAMAMINI kapsar, ekrandaki son satır dönemin son hareketi DEĞİLDİR. Daha kısa bir aralık seçin."
            : string.Empty;
        foreach (PatronHesapHareketi h in m.Satirlar)
        {
            Satirlar.Add(new PatronMuavinSatiri(h));
        }
        // True only for loaded data with zero movements; null data leaves it false.
        BosGorunur = m.Satirlar.Count == 0;
    }

    /// <summary>
    /// One chip per predefined period, keyed by the period's ToString and selected when the
    /// selection is a ready-made choice with that period; a custom chip is added last, showing the
    /// custom label when active and "Tarih seç…" otherwise.
    /// </summary>
    private static List<CipGorunumu> CipleriKur(MuavinSecimi secim) => PatronHesapKurallari.MuavinDonemleri
        .Select(d => new CipGorunumu(d.ToString(), RaporDonemleri.Etiket(d), secim is MuavinSecimi.Hazir h && h.Donem == d))
        .Append(new CipGorunumu(OzelAnahtar, secim is MuavinSecimi.Ozel o ? o.Etiket : "Tarih seç…", secim is MuavinSecimi.Ozel))
        .ToList();
}

/// <summary>Bir muavin hareketi: tek yevmiye, tek satır.</summary>
public sealed class PatronMuavinSatiri
{
    public PatronMuavinSatiri(PatronHesapHareketi hareket)
    {
        ArgumentNullException.ThrowIfNull(hareket);
        // Header parts are date, voucher type label plus journal number, and an optional "Belge"
        // part; with all three present they join as "date · type 12 · Belge 7".
        var ust = new List<string> { PatronMetin.Tarih(hareket.Tarih), PatronBicim.FisTuruEtiketi(hareket.FisTuru) + " " + hareket.YevmiyeNo };
        if (hareket.BelgeNo is { } belge)
        {
            ust.Add("Belge " + belge);
        }
        Baslik = string.Join(" · ", ust);
        BakiyeMetni = "Bakiye " + PatronSayi.TlFormat(hareket.Bakiye, true);
        Aciklama = hareket.Aciklama ?? string.Empty;
        // A zero debit gives empty text, which hides the debit line; the credit below follows the
        // same rule.
        BorcMetni = hareket.Borc != 0
            ? "Borç " + PatronSayi.TlFormat(hareket.Borc, true)
            : string.Empty;
        AlacakMetni = hareket.Alacak != 0
            ? "Alacak " + PatronSayi.TlFormat(hareket.Alacak, true)
            : string.Empty;
    }

    public string Baslik { get; }

    public string BakiyeMetni { get; }

    public string Aciklama { get; }

    public bool AciklamaGorunur => Aciklama.Length > 0;

    public string BorcMetni { get; }

    public bool BorcGorunur => BorcMetni.Length > 0;

    public string AlacakMetni { get; }

    public bool AlacakGorunur => AlacakMetni.Length > 0;
}
