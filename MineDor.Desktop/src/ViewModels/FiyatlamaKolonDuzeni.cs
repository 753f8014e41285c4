/*
 * Holds the pixel widths of seven pricing-list columns as observable GridLength properties and
 * derives the total, card and customer-name widths from them. The Ayarla setters clamp requested
 * widths before storing them. Each generated change hook calls GenislikDegisti, which raises
 * notifications for the derived properties so that bound views re-read them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Fiyatlama listesinin kolon genişlikleri (piksel). Ayarla yöntemleri gelen
/// genişliği her kolonun kendi alt/üst sınırına kısar; toplam ve kart
/// genişliği her değişiklikte yeniden bildirilir.
/// </summary>
public sealed partial class FiyatlamaKolonDuzeni : ObservableObject
{
    /// <summary>Durum kolonunun varsayılan genişliği.</summary>
    public const double DurumVarsayilan = 180d;

    /// <summary>
    /// With these defaults, the seven columns sum to 1088, so ToplamGenislik starts at 1216 and
    /// KartGenislik at 1218.
    /// </summary>
    public const double CariVarsayilan = 380d;
    public const double BelgeVarsayilan = 120d;
    public const double PlasiyerVarsayilan = 150d;
    public const double KalemVarsayilan = 40d;
    public const double TarihVarsayilan = 68d;
    public const double TutarVarsayilan = 150d;

    /// <summary>
    /// Each Min/Max pair is passed to Math.Clamp, which throws ArgumentException if Min is greater
    /// than Max, so keep every Min at or below its Max.
    /// </summary>
    public const double DurumMin = 70d;
    public const double DurumMax = 320d;
    public const double CariMin = 160d;
    public const double CariMax = 820d;
    public const double BelgeMin = 80d;
    public const double BelgeMax = 320d;
    public const double PlasiyerMin = 80d;
    public const double PlasiyerMax = 400d;
    public const double KalemMin = 36d;
    public const double KalemMax = 160d;
    public const double TarihMin = 56d;
    public const double TarihMax = 220d;
    public const double TutarMin = 110d;
    public const double TutarMax = 420d;

    /// <summary>
    /// Cari adının en fazla genişliği: Cari kolonundan GR rozeti payı düşülür,
    /// en az <see cref="KalemVarsayilan"/> kalır.
    /// </summary>
    public double CariAdMaxGenislik => Math.Max(KalemVarsayilan, CariGenislik.Value - GrRozetPayi);

    /// <summary>Cari kolonunda GR rozetine ayrılan pay.</summary>
    private const double GrRozetPayi = 32d;

    /// <summary>Kolonlara eklenen sabit pay.</summary>
    private const double KromGenislik = 128d;

    /// <summary>Kart kenarlığı.</summary>
    private const double KartKenarlik = 2d;

    /// <summary>
    /// The toolkit generates the property and a partial OnDurumGenislikChanged hook. The setter
    /// compares values first, so assigning an equal GridLength raises no notification and does not
    /// reach GenislikDegisti.
    /// </summary>
    [ObservableProperty]
    public partial GridLength DurumGenislik { get; set; } = new(DurumVarsayilan);

    [ObservableProperty]
    public partial GridLength CariGenislik { get; set; } = new(CariVarsayilan);

    [ObservableProperty]
    public partial GridLength BelgeGenislik { get; set; } = new(BelgeVarsayilan);

    [ObservableProperty]
    public partial GridLength PlasiyerGenislik { get; set; } = new(PlasiyerVarsayilan);

    [ObservableProperty]
    public partial GridLength KalemGenislik { get; set; } = new(KalemVarsayilan);

    [ObservableProperty]
    public partial GridLength TarihGenislik { get; set; } = new(TarihVarsayilan);

    [ObservableProperty]
    public partial GridLength TutarGenislik { get; set; } = new(TutarVarsayilan);

    /// <summary>
    /// The one-argument GridLength constructor makes a pixel width. For example, DurumAyarla(50)
    /// stores 70 and DurumAyarla(500) stores 320.
    /// </summary>
    public void DurumAyarla(double px) => DurumGenislik = new(Math.Clamp(px, DurumMin, DurumMax));

    /// <summary>
    /// At the smallest clamped width of 160, CariAdMaxGenislik is 160 - 32 = 128, still above its
    /// floor of 40.
    /// </summary>
    public void CariAyarla(double px) => CariGenislik = new(Math.Clamp(px, CariMin, CariMax));

    public void BelgeAyarla(double px) => BelgeGenislik = new(Math.Clamp(px, BelgeMin, BelgeMax));

    public void PlasiyerAyarla(double px) => PlasiyerGenislik = new(Math.Clamp(px, PlasiyerMin, PlasiyerMax));

    public void KalemAyarla(double px) => KalemGenislik = new(Math.Clamp(px, KalemMin, KalemMax));

    public void TarihAyarla(double px) => TarihGenislik = new(Math.Clamp(px, TarihMin, TarihMax));

    /// <summary>
    /// The sum is recomputed on every read. For example, widening Cari from 380 to 500 raises the
    /// total from 1216 to 1336.
    /// </summary>
    public double ToplamGenislik =>
        DurumGenislik.Value + CariGenislik.Value + BelgeGenislik.Value + PlasiyerGenislik.Value +
        KalemGenislik.Value + TarihGenislik.Value + TutarGenislik.Value + KromGenislik;

    /// <summary>Kart = kolonlar + kenarlık.</summary>
    public double KartGenislik => ToplamGenislik + KartKenarlik;

    /// <summary>
    /// The derived properties have no setters or backing fields, so bindings learn of their new
    /// values only through these explicit notifications.
    /// </summary>
    private void GenislikDegisti()
    {
        OnPropertyChanged(nameof(ToplamGenislik));
        OnPropertyChanged(nameof(KartGenislik));
        OnPropertyChanged(nameof(CariAdMaxGenislik));
    }

    /// <summary>
    /// Every column's hook calls the same method because each of the three derived values depends
    /// on the column widths.
    /// </summary>
    partial void OnDurumGenislikChanged(GridLength value) => GenislikDegisti();

    partial void OnCariGenislikChanged(GridLength value) => GenislikDegisti();

    partial void OnBelgeGenislikChanged(GridLength value) => GenislikDegisti();

    partial void OnPlasiyerGenislikChanged(GridLength value) => GenislikDegisti();

    partial void OnKalemGenislikChanged(GridLength value) => GenislikDegisti();

    partial void OnTarihGenislikChanged(GridLength value) => GenislikDegisti();

    partial void OnTutarGenislikChanged(GridLength value) => GenislikDegisti();
}
