/*
 * Wraps one catalog item as an observable grid row, exposing its name, category and size text
 * together with download, progress, update and image state. Setting Indiriliyor, Ilerleme,
 * Indirilmis or GuncellemeVar raises notifications for the computed display properties that read
 * them, so bindings refresh without manual calls. DurumTazele copies the download and update flags
 * from a KatalogDeposu. KapagiUygula and KucukResmiUygula turn file paths into decoded bitmaps,
 * and when a thumbnail is present it is shown instead of the cover.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Katalog izgarasındaki tek satır: ürün + indirme/ilerleme/kapak durumu.
/// Görsel durum (indiriliyor % / kapak) bu nesnenin özellikleri üzerinden sürülür.
/// </summary>
public sealed partial class KatalogSatir : ObservableObject
{
    public KatalogSatir(Katalog katalog)
    {
        Katalog = katalog;
    }

    public Katalog Katalog { get; }

    /// <summary>Ürün adı.</summary>
    public string Ad => Katalog.Ad;

    public string Kategori => Katalog.Kategori;

    public string BoyutAciklama => Katalog.BoyutAciklama;

    /// <summary>
    /// Each NotifyPropertyChangedFor list must name every computed property that reads this field;
    /// a missing name leaves that binding stale.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DurumMetni), nameof(NisanVar))]
    public partial bool Indiriliyor { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DurumMetni), nameof(YuzdeMetni), nameof(BelirsizIlerleme))]
    public partial double Ilerleme { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DurumMetni), nameof(DurumEki), nameof(Guncel)
        , nameof(NisanVar), nameof(YerTutucuVar))]
    public partial bool Indirilmis { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DurumMetni), nameof(DurumEki), nameof(DurumEkiVurgulu)
        , nameof(Guncel), nameof(NisanVar), nameof(NisanGlyph), nameof(NisanIpucu)
        , nameof(YerTutucuVar))]
    public partial bool GuncellemeVar { get; set; }

    /// <summary>
    /// No computed property shown here reads Yeni, so it notifies only itself.
    /// </summary>
    [ObservableProperty] public partial bool Yeni { get; set; }

    public bool Guncel => Indirilmis && !GuncellemeVar;

    /// <summary>
    /// A progress of zero or below means no percentage is known yet, so the bar is indeterminate.
    /// </summary>
    public bool BelirsizIlerleme => Ilerleme <= 0;

    public string BoyutMetni => BoyutAciklama;

    /// <summary>
    /// Rounds to a whole number, so 42.6 becomes "%43".
    /// </summary>
    public string YuzdeMetni => $"%{Ilerleme:0}";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KapakVar))]
    public partial Microsoft.UI.Xaml.Media.Imaging.BitmapImage? Kapak { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KucukResimVar), nameof(KapakVar), nameof(YerTutucuVar))]
    public partial Microsoft.UI.Xaml.Media.Imaging.BitmapImage? KucukResim { get; set; }

    public bool KucukResimVar => KucukResim is not null;

    /// <summary>
    /// The cover counts only when there is no thumbnail, which is why KucukResim also notifies
    /// KapakVar.
    /// </summary>
    public bool KapakVar => KucukResim is null && Kapak is not null;

    /// <summary>Yer tutucu kutucuğu, gerçek resim henüz yokken.</summary>
    public bool YerTutucuVar => Guncel && KucukResim is null;

    /// <summary>
    /// The badge appears when the item is not being downloaded and is either missing or has an
    /// update pending.
    /// </summary>
    public bool NisanVar => !Indiriliyor && !Guncel;

    /// <summary>
    /// The icon and the tooltip below both switch on GuncellemeVar, so they always describe the
    /// same action.
    /// </summary>
    public string NisanGlyph => GuncellemeVar ? "\uE895" : "\uE896";

    public string NisanIpucu => GuncellemeVar ? "Güncelle" : "İndir";

    /// <summary>Başlığa eklenen kısa durum metni.</summary>
    public string DurumEki => GuncellemeVar ? " · Güncelleme var"
                              : Indirilmis ? "" : " · İndirilmedi";

    public bool DurumEkiVurgulu => GuncellemeVar;

    public string DurumMetni
    {
        get
        {
            // Downloading is checked first and overrides the update and downloaded texts.
            if (Indiriliyor)
            {
                return Ilerleme > 0
                    ? $"İndiriliyor… %{Ilerleme:0}"
                    : "İndiriliyor…";
            }

            if (GuncellemeVar)
            {
                return "Güncelleme var · " + BoyutAciklama;
            }

            return Indirilmis
                ? "İndirildi · anında açılır · " + BoyutAciklama
                : "İndirilmedi · " + BoyutAciklama;
        }
    }

    /// <summary>Diskteki kapak dosyasından (~120 px decode) resmi üretir; yol boşsa temizler.</summary>
    public void KapagiUygula(string yol) => Kapak = Gorsel(yol, 120);

    /// <summary>380 px genişlikte küçük resim üretir; yol boşsa temizler.</summary>
    public void KucukResmiUygula(string yol) => KucukResim = Gorsel(yol, cozumGenisligi: 380);

    private static Microsoft.UI.Xaml.Media.Imaging.BitmapImage? Gorsel(string yol, int cozumGenisligi)
    {
        // A null or empty path returns null, which clears the image.
        if (string.IsNullOrEmpty(yol))
        {
            return null;
        }

        // The Uri is built as absolute, so a relative path throws UriFormatException. The decode
        // width is in logical units.
        return new Microsoft.UI.Xaml.Media.Imaging.BitmapImage
        {
            DecodePixelType = Microsoft.UI.Xaml.Media.Imaging.DecodePixelType.Logical,
            DecodePixelWidth = cozumGenisligi,
            UriSource = new Uri(yol, UriKind.Absolute),
        };
    }

    /// <summary>Depodaki indirme durumunu özelliklere yansıtır; PropertyChanged fırlatır.</summary>
    public void DurumTazele(KatalogDeposu depo)
    {
        Indirilmis = depo.Indirilmis(Katalog);
        GuncellemeVar = depo.GuncellemeVar(Katalog);
        // KapakVar is raised here as well, even though neither flag's notification list includes
        // it.
        OnPropertyChanged(nameof(KapakVar));
    }
}
