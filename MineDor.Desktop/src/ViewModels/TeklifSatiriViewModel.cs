/*
 * Holds the column widths of the offer-lines table as bindable GridLength properties, plus a total
 * width for the row layout. Kod and Ad are set directly and clamped to their bounds. The measured
 * columns only grow through OlculenleriAyarla until Sifirla returns them to their minimums. Every
 * width change also raises a change notification for ToplamGenislik, so bindings on the total
 * follow any column.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// <summary>Teklif satırı girdilerinin koleksiyonu.</summary>
public sealed class TeklifSatirGirdiCollection : SatirGirdiCollection<TeklifSatirGirdi>
{
    public TeklifSatirGirdiCollection()
    {
    }
}

/// <summary>
/// Teklif satırları tablosunun sütun genişlikleri.
///
/// Kod ve Ad sütunları <c>Math.Clamp</c> ile sınırlar içinde ayarlanır.
/// Miktar, Liste, Fiyat ve İskonto sütunları ölçülen içeriğe göre yalnız
/// büyür; <see cref="Sifirla"/> onları en küçük genişliklerine döndürür.
/// </summary>
public sealed partial class TeklifKolonDuzeni : ObservableObject
{
    /// <summary>
    /// Both defaults equal their minimums, so a new layout starts with every column at its lower
    /// bound.
    /// </summary>
    public const double KodVarsayilan = 110;
    public const double AdVarsayilan = 240;
    public const double KodMin = 110, KodMax = 300;
    public const double AdMin = 240, AdMax = 620;
    public const double MiktarMin = 56, MiktarMax = 150;
    public const double ListeMin = 66, ListeMax = 260;
    public const double FiyatMin = 70, FiyatMax = 170;
    /// <summary>
    /// The three İskonto columns share one pair of bounds.
    /// </summary>
    public const double IskMin = 36, IskMax = 84;

    [ObservableProperty] private GridLength kodGenislik = new(KodVarsayilan);
    [ObservableProperty] private GridLength adGenislik = new(AdVarsayilan);
    [ObservableProperty] private GridLength miktarGenislik = new(MiktarMin);
    [ObservableProperty] private GridLength listeGenislik = new(ListeMin);
    [ObservableProperty] private GridLength fiyatGenislik = new(FiyatMin);
    [ObservableProperty] private GridLength isk1Genislik = new(IskMin);
    [ObservableProperty] private GridLength isk2Genislik = new(IskMin);
    [ObservableProperty] private GridLength isk3Genislik = new(IskMin);

    /// <summary>Sütunlara ek olarak toplam genişliğe katılan sabit pay.</summary>
    private const double KromGenislik = 539;

    /// <summary>Satır düzeninde kullanılan toplam sütun genişliği.</summary>
    public double ToplamGenislik =>
          KodGenislik.Value + AdGenislik.Value + MiktarGenislik.Value
        + ListeGenislik.Value + FiyatGenislik.Value + Isk1Genislik.Value
        + Isk2Genislik.Value + Isk3Genislik.Value + KromGenislik;

    /// <summary>
    /// ToplamGenislik is computed and has no field of its own, so each generated change hook calls
    /// this to refresh its bindings. At the initial widths the total is 110+240+56+66+70+3×36 =
    /// 650, plus 539 = 1189.
    /// </summary>
    private void GenislikDegisti() => OnPropertyChanged(nameof(ToplamGenislik));
    partial void OnKodGenislikChanged(GridLength value) => GenislikDegisti();
    partial void OnAdGenislikChanged(GridLength value) => GenislikDegisti();
    partial void OnMiktarGenislikChanged(GridLength value) => GenislikDegisti();
    partial void OnListeGenislikChanged(GridLength value) => GenislikDegisti();
    partial void OnFiyatGenislikChanged(GridLength value) => GenislikDegisti();
    partial void OnIsk1GenislikChanged(GridLength value) => GenislikDegisti();
    partial void OnIsk2GenislikChanged(GridLength value) => GenislikDegisti();
    partial void OnIsk3GenislikChanged(GridLength value) => GenislikDegisti();

    /// <summary>
    /// Unlike the measured columns, Kod can shrink as well as grow. For example, 50 becomes 110 and
    /// 400 becomes 300.
    /// </summary>
    public void KodAyarla(double px) =>
        KodGenislik = new GridLength(Math.Clamp(px, KodMin, KodMax));

    public void AdAyarla(double px) =>
        AdGenislik = new GridLength(Math.Clamp(px, AdMin, AdMax));

    /// <summary>
    /// Ölçülen içerik genişliklerini sütunlara uygular; her sütun yalnız
    /// büyüyebilir, küçülmez.
    /// </summary>
    public void OlculenleriAyarla(double miktar, double liste, double fiyat,
        double isk1, double isk2, double isk3)
    {
        // Each column is handled on its own. Repeated calls keep the largest clamped measurement
        // seen since the last Sifirla.
        MiktarGenislik = Buyut(MiktarGenislik, miktar, MiktarMin, MiktarMax);
        ListeGenislik = Buyut(ListeGenislik, liste, ListeMin, ListeMax);
        FiyatGenislik = Buyut(FiyatGenislik, fiyat, FiyatMin, FiyatMax);
        Isk1Genislik = Buyut(Isk1Genislik, isk1, IskMin, IskMax);
        Isk2Genislik = Buyut(Isk2Genislik, isk2, IskMin, IskMax);
        Isk3Genislik = Buyut(Isk3Genislik, isk3, IskMin, IskMax);
    }

    /// <summary>
    /// Only the measured columns are reset. Kod and Ad keep whatever KodAyarla and AdAyarla last
    /// set.
    /// </summary>
    public void Sifirla()
    {
        MiktarGenislik = new GridLength(MiktarMin);
        ListeGenislik = new GridLength(ListeMin);
        FiyatGenislik = new GridLength(FiyatMin);
        Isk1Genislik = new GridLength(IskMin);
        Isk2Genislik = new GridLength(IskMin);
        Isk3Genislik = new GridLength(IskMin);
    }

    /// <summary>
    /// Ölçülen değer sınırlar içine alınır; mevcut genişlikten büyükse yeni
    /// genişlik, değilse mevcut genişlik döner.
    /// </summary>
    private static GridLength Buyut(GridLength mevcut, double olculen, double enAz, double enFazla)
    {
        // With Fiyat at 70, a measurement of 200 clamps to 170, which is larger, so 170 is
        // returned. A measurement of 10 clamps to 70, which is not larger, so the current value
        // comes back and the setter sees no change.
        var genislik = Math.Clamp(olculen, enAz, enFazla);
        return genislik > mevcut.Value ? new GridLength(genislik) : mevcut;
    }
}
