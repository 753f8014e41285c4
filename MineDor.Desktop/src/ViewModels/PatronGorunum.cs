/*
 * Builds display-ready objects for the Patron views. The two row classes format their values once
 * in their constructors and expose read-only text, brushes and visibility flags for binding.
 * PatronMetin wraps Core formatting helpers. PatronGrupIciKarti takes the PatronGrupIci chosen by
 * PatronGrupIciKurallari.Gorunum and turns it into string lists and list rows. Kur reuses the
 * earlier card when the source is the same object, so the user's SatirlarAcik choice survives a
 * reselect.
 */
using MineDor.Core.Models;
using MineDor.Core.Patron;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using FontWeights = Microsoft.UI.Text.FontWeights;

namespace MineDor.Desktop.ViewModels;

/// <summary>Tabloda para tutarı satırı: etiket, tutar, adet.</summary>
public sealed class PatronTutarSatiri
{
    public PatronTutarSatiri(
        string etiket,
        double tutar,
        int? adet = null,
        string adetBirimi = "kayıt",
        Brush? firca = null,
        bool kalin = false,
        Func<double, string>? bicim = null)
    {
        Etiket = etiket;
        // A custom format function wins. If none is given, or it returns null, the text falls back
        // to PatronSayi.TlFormat(tutar, false).
        TutarMetni = bicim?.Invoke(tutar) ?? PatronSayi.TlFormat(tutar, false);
        // For adet 3 the text is the result of AdetFormat(3) followed by a space and the unit,
        // "kayıt" by default. A count of 0 is still shown; only null hides the count.
        AdetMetni = adet is { } n ? $"{PatronBicim.AdetFormat(n)} {adetBirimi}" : string.Empty;
        AdetGorunur = adet is not null;
        Firca = firca ?? PatronFircalari.Birincil;
        Kalinlik = kalin ? FontWeights.SemiBold : FontWeights.Normal;
        // Bold rows get SemiBold at size 16 and other rows get Normal at size 14, so totals stand
        // out from detail lines.
        Boyut = kalin ? 16 : 14;
    }

    public string Etiket { get; }
    public string TutarMetni { get; }
    public string AdetMetni { get; }
    public bool AdetGorunur { get; }
    public Brush Firca { get; }
    public FontWeight Kalinlik { get; }
    public double Boyut { get; }
}

/// <summary>Her düzeyin aynı şekle oturtulduğu basit liste satırı.</summary>
public sealed class PatronListeSatiri
{
    public PatronListeSatiri(string sol, string? solAlt, string sag, Brush? sagFirca = null, object? etiket = null)
    {
        Sol = sol;
        SolAlt = solAlt ?? string.Empty;
        // Visibility checks the original argument, so a whitespace-only subtitle is stored as
        // given but hidden.
        SolAltGorunur = !string.IsNullOrWhiteSpace(solAlt);
        Sag = sag;
        SagFirca = sagFirca ?? PatronFircalari.Birincil;
        Etiket = etiket;
    }

    // Bölüm başlığı: alt satırı ve sağ değeri olmadan, belirgin parlaklıkta
    public static PatronListeSatiri BolumBasligi(string metin) => new(metin, null, string.Empty) { BaslikMi = true };

    public string Sol { get; }
    public string SolAlt { get; }
    public bool SolAltGorunur { get; }
    public string Sag { get; }
    public Brush SagFirca { get; }
    public object? Etiket { get; }
    /// <summary>
    /// Defaults to false and can be set only in an object initializer.
    /// </summary>
    public bool Tiklanabilir { get; init; }
    /// <summary>
    /// Private init means only BolumBasligi can create a header row. SatirGorunur below is its
    /// inverse, so a template can switch between the header layout and the row layout.
    /// </summary>
    public bool BaslikMi { get; private init; }
    public bool SatirGorunur => !BaslikMi;
    public Brush BaslikFircasi => PatronFircalari.Marka;
}

public static class PatronMetin
{
    public static string? FirmaHatalari(
        IReadOnlyList<PatronFirmaHatasi>? hatalar,
        Func<string, string>? firmaAdi = null)
    {
        // Returns null rather than an empty string when there are no errors, so the caller can
        // hide the notice.
        if (hatalar is null || hatalar.Count == 0) return null;
        // Without a name lookup, company codes are shown unchanged.
        var ad = firmaAdi ?? (k => k);
        // Example: two failures give "Toplama katılmadı: " followed by name (message) for each
        // firm, separated by a comma and a space.
        return "Toplama katılmadı: " + string.Join(", ", hatalar.Select(h => $"{ad(h.FirmaKod)} ({h.Mesaj})"));
    }

    public static string SeriAciklamasi(PatronSeriTuru tur, IReadOnlyList<PatronSeriAlani>? alanlar)
        => PatronRaporKurallari.SeriAciklamasi(tur, alanlar);

    public static string Tarih(string iso) => PatronTarih.IsoToTrTarih(iso);
}

/// <summary>Şirketler arası grup kartının kendi durumu. Seçimlerde aynı kaynak için
/// yeniden kurulmaz; oturumu devam eden bir detayı yeniden açmamak için kaynağın
/// referansı da değerlendirilir.</summary>
public sealed partial class PatronGrupIciKarti : ObservableObject
{
    /// <summary>
    /// Every text is computed once here. Null results from the rules become empty strings, so the
    /// Gorunur flags only need to check Length.
    /// </summary>
    private PatronGrupIciKarti(PatronGrupIci kaynak, Func<string, string> firmaAdi)
    {
        Kaynak = kaynak;
        OnekMetni = PatronGrupIciKurallari.OnekMetni(kaynak) ?? string.Empty;
        Aciklama = PatronGrupIciKurallari.Aciklamasi(kaynak) ?? string.Empty;
        Kalemler = kaynak.Kalemler.Select(PatronGrupIciKurallari.KalemMetni).ToList();
        var fark = PatronGrupIciKurallari.FarkSatiri(kaynak.Fark);
        FarkMetni = fark?.Metin ?? string.Empty;
        // The warning brush is used only when a difference line exists and its Uyari flag is true;
        // otherwise the secondary brush is used.
        FarkFircasi = fark?.Uyari == true ? PatronFircalari.Amber : PatronFircalari.Ikincil;
        Notlar = kaynak.Notlar;
        SatirBasligi = PatronGrupIciKurallari.SatirBasligi(kaynak);
        // Rows show Unvan and fall back to Kod when Unvan is null. Their amounts are formatted
        // with TlFormat's default options.
        Satirlar = kaynak.Satirlar.Select(s => new PatronListeSatiri(
            s.Unvan ?? s.Kod, PatronGrupIciKurallari.SatirAltMetni(s, firmaAdi), PatronSayi.TlFormat(s.Tutar))).ToList();
    }

    /// <summary>Görünür bir grup içi sonuç yoksa ekranda boşluk kalmasın diye null döner.</summary>
    public static PatronGrupIciKarti? Kur(
        bool konsolide,
        PatronGrupIci? grupIci,
        Func<string, string> firmaAdi,
        PatronGrupIciKarti? onceki = null)
    {
        // The name lookup is checked even when no card will be produced.
        ArgumentNullException.ThrowIfNull(firmaAdi);
        var kaynak = PatronGrupIciKurallari.Gorunum(konsolide, grupIci);
        // Gorunum returning null means there is nothing to show, so no card is built and no empty
        // space remains on screen.
        if (kaynak is null) return null;
        // The match is by reference, not by value. A new source object with equal content still
        // builds a new card, which resets SatirlarAcik to false.
        return onceki is not null && ReferenceEquals(onceki.Kaynak, kaynak) ? onceki : new(kaynak, firmaAdi);
    }

    public PatronGrupIci Kaynak { get; }
    public string Baslik => "Şirketler arası eleme";
    public string OnekMetni { get; }
    public bool OnekGorunur => OnekMetni.Length > 0;
    public string Aciklama { get; }
    public bool AciklamaGorunur => Aciklama.Length > 0;
    public IReadOnlyList<string> Kalemler { get; }
    public bool KalemlerGorunur => Kalemler.Count > 0;
    public string FarkMetni { get; }
    public bool FarkGorunur => FarkMetni.Length > 0;
    public Brush FarkFircasi { get; }
    public IReadOnlyList<string> Notlar { get; }
    public bool NotlarGorunur => Notlar.Count > 0;
    public string SatirBasligi { get; }
    public IReadOnlyList<PatronListeSatiri> Satirlar { get; }
    public bool SatirlarGorunur => Satirlar.Count > 0;

    // Parçaları açık seçenek (kapalı). Blok kaynağı gruptan yeni gelince Kur yeni bir
    // örnek üretir; panel ekranın kapanmasına kadar yaşadığı için açıklık kendiliğinden sıfırlanır.
    [ObservableProperty]
    public partial bool SatirlarAcik { get; set; }
}
