/*
 * Holds the state of the quick customer-opening form as an immutable record: the screen replaces
 * it with copies that change single fields, and every derived value is recomputed from the fields
 * on each read. The ID fields feed the indicator, its message and the sole-proprietorship conflict
 * check, while the province list and plate code give the province name and postal-code hint. The
 * missing-field set comes from CariAcmaKurallari.Eksikler, which receives the whole record.
 */
using MineDor.Api.Client.Dtos;
using MineDor.Core.Util;

namespace MineDor.Api.Client.Kurallar;

/// <summary>Hızlı cari açma ekranının durumu. VKN göstergesi, eksikler ve kaydetme engeli gibi değerler
/// bu kayıttan türetilir.</summary>
public sealed record CariAcmaDurum
{
    public string Vkn { get; init; } = "";
    public string Unvan { get; init; } = "";
    public string PlakaKodu { get; init; } = "";
    public string Ilce { get; init; } = "";
    public string Adres { get; init; } = "";
    public string PostaKodu { get; init; } = "";
    public string VdaireAdi { get; init; } = "";
    public string VdaireKodu { get; init; } = "";
    public string Telefon { get; init; } = "";
    public string Email { get; init; } = "";

    public CariAcmaGrubu Grup { get; init; } = CariAcmaGrubu.Pesin;
    public string VadeGunu { get; init; } = "";
    public string TemsilciKodu { get; init; } = "";
    public bool TemsilciListedenSecilir { get; init; } = false;

    public IReadOnlyList<string> TemsilciSecenekleri { get; init; } = Array.Empty<string>();

    public IReadOnlyList<string> PlasiyerListesi { get; init; } = Array.Empty<string>();

    public IReadOnlyList<IlDto> Iller { get; init; } = Array.Empty<IlDto>();

    public IReadOnlyList<VknMevcutCariDto> MevcutCariler { get; init; } = Array.Empty<VknMevcutCariDto>();

    public MukellefDurumu MukellefDurumu { get; init; } = MukellefDurumu.Yok;

    /// <summary>Mükellef sorgu sonucu; null = henüz gelmedi.</summary>
    public MukellefSorguDto? Mukellef { get; init; } = null;

    public bool VknSorgulaniyor { get; init; } = false;

    public string? VknSorguHatasi { get; init; } = null;

    public bool AcmaAcik { get; init; } = true;

    /// <summary>
    /// Each new instance gets its own empty set, so a record built without these fields shares no
    /// set with another.
    /// </summary>
    public IReadOnlySet<CariFormAlani> OtomatikDolanAlanlar { get; init; } = new HashSet<CariFormAlani>();

    public IReadOnlySet<CariFormAlani> KullaniciDuzenledi { get; init; } = new HashSet<CariFormAlani>();

    public string? OtomatikKaynakKodu { get; init; } = null;

    public VergiNoTipi VknTipi => VergiKimlikNo.Tip(Vkn);

    public bool VknGecerli => VknTipi != VergiNoTipi.Gecersiz;

    public bool VknTamamlandi => VergiKimlikNo.TamamlandiMi(Vkn);

    /// <summary>
    /// Requires a complete ID, so a partly typed number is not reported as faulty.
    /// </summary>
    public bool VknHatali => VknTamamlandi && !VknGecerli;

    public VknGostergeDurumu VknGostergesi
    {
        get
        {
            // The checks run in priority order: an invalid ID hides any query error, an error
            // outranks loading, and loading outranks found results.
            if (!VknGecerli)
                return VknGostergeDurumu.Yok;

            if (VknSorguHatasi is not null)
                return VknGostergeDurumu.Hata;

            if (VknSorgulaniyor || MukellefDurumu == MukellefDurumu.Yukleniyor)
                return VknGostergeDurumu.Yukleniyor;

            // For example, a valid ID with no error, no query running and two existing records
            // gives Bulundu, and the message reads "2 kayıt bulundu".
            return MevcutCariler.Count > 0
                ? VknGostergeDurumu.Bulundu
                : VknGostergeDurumu.Yok;
        }
    }

    public string? VknGostergeMetni => VknGostergesi switch
    {
        VknGostergeDurumu.Yukleniyor => "Bilgiler alınıyor - birkaç saniye sürebilir",
        VknGostergeDurumu.Bulundu => $"{MevcutCariler.Count} kayıt bulundu - aşağıda listeleniyor.",
        VknGostergeDurumu.Hata => VknSorguHatasi,
        _ => null,
    };

    /// <summary>
    /// Matches the plate code exactly; with no match this is null and IlAdi becomes empty.
    /// </summary>
    public IlDto? SeciliIl => Iller.FirstOrDefault(i => i.Plaka == PlakaKodu);

    /// <summary>
    /// For example, plate code "34" gives "34000"; any other length, including empty, gives
    /// "00000", so the value is never null.
    /// </summary>
    public string? PostaKoduIpucu => PlakaKodu.Length == 2 ? $"{PlakaKodu}000" : "00000";

    public string IlAdi => SeciliIl?.YazilanAd ?? "";

    public string? OtomatikDoldurmaNotu => OtomatikKaynakKodu is null ? null : $"Bilgiler {OtomatikKaynakKodu} kaydından dolduruldu - değiştirebilirsin.";

    public SirketTuruKovasi SirketTuruKovasi => SirketTuru.Turet(Unvan);

    /// <summary>
    /// True only when the title reads as a sole proprietorship and the ID is of the 10-digit tax
    /// number type; a sole proprietorship is opened with the personal identity number.
    /// </summary>
    public bool SahisVknCakismasi => SirketTuruKovasi == SirketTuruKovasi.Sahis && VknTipi == VergiNoTipi.Vkn;

    public IReadOnlySet<CariAcmaEksik> Eksikler => CariAcmaKurallari.Eksikler(this);

    public string? KaydetEngeli
    {
        get
        {
            // Checked first, so a closed form reports that before any loading message; null means
            // saving is not blocked, and missing fields are not considered here.
            if (!AcmaAcik)
                return "Cari açma şu an kapalı";

            if (MukellefDurumu == MukellefDurumu.Yukleniyor)
                return "Bilgiler alınıyor - birkaç saniye sürebilir";

            return null;
        }
    }

    /// <summary>
    /// Only false when the status is Geldi and a result is present.
    /// </summary>
    public bool MukellefiyetBilinmiyor => MukellefDurumu != MukellefDurumu.Geldi || Mukellef is null;
}
