/*
 * Computes the widths of the columns in a pricing row so that every row lays out alike. The shared
 * widths live in one static object. Each Ayarla-style call can only raise a shared width to a
 * larger measured or derived value, then copies the shared values into the observable GridLength
 * properties of every live instance. HepsiniSifirla is the only way back to the starting widths.
 * Change notifications for the combined column widths and for ToplamGenislik are raised from the
 * generated change hooks. The four Degisim widths are the exception: they grow per instance and
 * are never shared.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;

namespace MineDor.Desktop.ViewModels;

public sealed partial class FiyatlamaSatirKolonDuzeni : ObservableObject
{
    /// <summary>
    /// Column widths for a discount field showing 0 to 5 decimal digits, chosen by Genislik; the
    /// 5-digit width also covers any larger count.
    /// </summary>
    public const double Ondalik0Genislik = 36;
    public const double Ondalik1Genislik = 47;
    public const double Ondalik2Genislik = 53;
    public const double Ondalik3Genislik = 60;
    public const double Ondalik4Genislik = 67;
    public const double Ondalik5Genislik = 74;

    /// <summary>
    /// Added once to ToplamGenislik, between the stock name and the three discount columns.
    /// </summary>
    private const double IskAraBosluk = 4;

    /// <summary>
    /// Upper bound on the count returned by OndalikSayisi.
    /// </summary>
    private const int EnFazlaOndalik = 5;

    public const double StokAdiEnAz = 292;
    public const double StokAdiEnFazla = 480;
    public const double MiktarEskiTavan = 120;
    public const double FiyatEskiTavan = 120;
    public const double IskEskiTavan = 150;
    public const double ListeEskiTavan = 180;
    public const double ListeEnAz = 66;
    public const double ListeEnFazla = 240;
    public const double ListeKrom = 12;
    public const double DegisimMiktarTavan = 170;
    public const double DegisimFiyatTavan = 260;
    public const double DegisimIskontoTavan = 230;
    public const double DegisimAdTavan = 340;
    public const double SabitKolonlar = 402;
    public const double Krom = 84;

    // Sütun boyları tüm örnekler arasında ortak tutulur.
    private sealed class OrtakGenislikler
    {
        /// <summary>
        /// Starting values, restored when HepsiniSifirla replaces the object: discounts 36, stock
        /// name 292, list 66, and every other width 0.
        /// </summary>
        public double Isk1 = Ondalik0Genislik, Isk2 = Ondalik0Genislik, Isk3 = Ondalik0Genislik;
        public double StokAdi = StokAdiEnAz;
        public double MiktarEski;
        public double FiyatEski;
        public double IskEski;
        public double ListeEski;
        public double KunyeTarih;
        public double KunyeMiktar;
        public double KunyeBelge;
        public double KunyeNet;
        public double Liste = ListeEnAz;
    }

    /// <summary>
    /// Not readonly because HepsiniSifirla swaps in a fresh instance; every method reads the
    /// current one through this field.
    /// </summary>
    private static OrtakGenislikler Ortak = new();
    // Ortak ölçü değişince canlı örneklerin hepsine yansıtılır; zayıf başvuru örneklerin toplanmasını engellemez.
    private static readonly List<WeakReference<FiyatlamaSatirKolonDuzeni>> Ornekler = new();

    /// <summary>
    /// Grow-only maximum: a measurement of 40 against a shared 53 leaves 53, so widths shrink only
    /// through HepsiniSifirla.
    /// </summary>
    private static void Buyut(ref double ortak, double olculen)
    {
        if (olculen > ortak)
        {
            ortak = olculen;
        }
    }

    [ObservableProperty]
    public partial GridLength Isk1Genislik { get; set; } = new(Ondalik0Genislik);

    [ObservableProperty]
    public partial GridLength Isk2Genislik { get; set; } = new(Ondalik0Genislik);

    [ObservableProperty]
    public partial GridLength Isk3Genislik { get; set; } = new(Ondalik0Genislik);

    /// <summary>
    /// Registers before copying, so this instance also receives later broadcasts, and starts with
    /// whatever widths earlier rows have already pushed up.
    /// </summary>
    public FiyatlamaSatirKolonDuzeni()
    {
        Ornekler.Add(new WeakReference<FiyatlamaSatirKolonDuzeni>(this));
        Yansit();
    }

    private void Yansit()
    {
        Isk1Genislik = new GridLength(Ortak.Isk1);
        Isk2Genislik = new GridLength(Ortak.Isk2);
        Isk3Genislik = new GridLength(Ortak.Isk3);
        StokAdiGenislik = new GridLength(Ortak.StokAdi);
        MiktarEskiGenislik = new GridLength(Ortak.MiktarEski);
        FiyatEskiGenislik = new GridLength(Ortak.FiyatEski);
        IskEskiGenislik = new GridLength(Ortak.IskEski);
        ListeGenislik = new GridLength(Ortak.Liste);
        ListeEskiGenislik = new GridLength(Ortak.ListeEski);
        KunyeTarihGenislik = new GridLength(Ortak.KunyeTarih);
        KunyeMiktarGenislik = new GridLength(Ortak.KunyeMiktar);
        KunyeBelgeGenislik = new GridLength(Ortak.KunyeBelge);
        KunyeNetGenislik = new GridLength(Ortak.KunyeNet);
    }

    private static void HepsineYansit()
    {
        // Walks backwards so that RemoveAt on a collected entry does not shift an unvisited index
        // into the current slot.
        for (var i = Ornekler.Count - 1; i >= 0; i--)
        {
            if (Ornekler[i].TryGetTarget(out var ornek))
            {
                ornek.Yansit();
            }
            else
            {
                Ornekler.RemoveAt(i);
            }
        }
    }

    public static void HepsiniSifirla()
    {
        // A new object restores the defaults for every shared width at once, and the broadcast
        // then shrinks every live row to them.
        Ortak = new OrtakGenislikler();
        HepsineYansit();
    }

    /// <summary>
    /// Üç iskonto sütununun genişliği ondalık basamak sayısına göre büyür; bütün satırlar
    /// ortak en büyük genişliği kullanır.
    /// </summary>
    public void Ayarla(int ondalik1, int ondalik2, int ondalik3)
    {
        Buyut(ref Ortak.Isk1, Genislik(ondalik1));
        Buyut(ref Ortak.Isk2, Genislik(ondalik2));
        Buyut(ref Ortak.Isk3, Genislik(ondalik3));
        HepsineYansit();
    }

    /// <summary>
    /// Zero or negative counts map to 36 and counts of 5 or more to 74; for example, 3 decimals
    /// gives 60.
    /// </summary>
    private static double Genislik(int ondalik) =>
        ondalik switch
        {
            <= 0 => Ondalik0Genislik,
            1 => Ondalik1Genislik,
            2 => Ondalik2Genislik,
            3 => Ondalik3Genislik,
            4 => Ondalik4Genislik,
            _ => Ondalik5Genislik
        };

    private static readonly char[] Ayraclar = new[] { ',', '.' };

    public static int OndalikSayisi(string? metin)
    {
        if (string.IsNullOrEmpty(metin))
        {
            return 0;
        }

        // The last comma or period is taken as the separator, and only digits after it are
        // counted: "1.234,56" gives 2, "12,5%" gives 1, and 8 digits gives 5.
        var konum = metin.LastIndexOfAny(Ayraclar);
        if (konum < 0)
        {
            return 0;
        }

        var sayisi = 0;
        for (var i = konum + 1; i < metin.Length; i++)
        {
            if (char.IsDigit(metin[i]))
            {
                sayisi++;
            }
        }

        return sayisi > EnFazlaOndalik ? EnFazlaOndalik : sayisi;
    }

    [ObservableProperty]
    public partial GridLength StokAdiGenislik { get; set; } = new(StokAdiEnAz);

    public void StokAdiAyarla(double olculen)
    {
        // Clamped before growing, so a measured 250 becomes 292 and 600 becomes 480; the shared
        // value therefore stays within 292–480.
        Buyut(ref Ortak.StokAdi, Math.Clamp(olculen, StokAdiEnAz, StokAdiEnFazla));
        HepsineYansit();
    }

    [ObservableProperty]
    public partial GridLength KunyeTarihGenislik { get; set; } = new(0);

    [ObservableProperty]
    public partial GridLength KunyeMiktarGenislik { get; set; } = new(0);

    [ObservableProperty]
    public partial GridLength KunyeBelgeGenislik { get; set; } = new(0);

    [ObservableProperty]
    public partial GridLength KunyeNetGenislik { get; set; } = new(0);

    /// <summary>
    /// Unlike the other slices, these measured widths are taken as they are, with no padding or
    /// ceiling.
    /// </summary>
    public void KunyeKolonlariniAyarla(double tarih, double miktar, double belge, double net)
    {
        Buyut(ref Ortak.KunyeTarih, tarih);
        Buyut(ref Ortak.KunyeMiktar, miktar);
        Buyut(ref Ortak.KunyeBelge, belge);
        Buyut(ref Ortak.KunyeNet, net);
        HepsineYansit();
    }

    [ObservableProperty]
    public partial GridLength MiktarEskiGenislik { get; set; } = new(0);

    [ObservableProperty]
    public partial GridLength FiyatEskiGenislik { get; set; } = new(0);

    [ObservableProperty]
    public partial GridLength IskEskiGenislik { get; set; } = new(0);

    [ObservableProperty]
    public partial GridLength ListeGenislik { get; set; } = new(ListeEnAz);

    [ObservableProperty]
    public partial GridLength ListeEskiGenislik { get; set; } = new(0);

    /// <summary>
    /// Fixed 78 plus the old-quantity slice; with no old value the column is just 78.
    /// </summary>
    public GridLength MiktarKolonGenislik => new(78 + MiktarEskiGenislik.Value);

    public GridLength FiyatKolonGenislik => new(FiyatEskiGenislik.Value + 100);

    /// <summary>
    /// Sum of the list-price slice and its old-value slice; both change hooks below raise its
    /// notification.
    /// </summary>
    public GridLength ListeKolonGenislik => new(ListeGenislik.Value + ListeEskiGenislik.Value);

    /// <summary>
    /// Eski miktar/fiyat/iskonto dilimlerinin ve liste fiyatının ölçülen genişliklerini
    /// tavanlarıyla sınırlayıp ortak en büyük değere işler.
    /// </summary>
    public void DiffDilimleriniAyarla(double miktarEski, double fiyatEski, double iskEski,
        double listeAdi, double listeEski)
    {
        // Each old-value slice is padded and capped by Dilim and stays 0 when nothing was
        // measured.
        Buyut(ref Ortak.MiktarEski, Dilim(miktarEski, MiktarEskiTavan));
        Buyut(ref Ortak.FiyatEski, Dilim(fiyatEski, FiyatEskiTavan));
        Buyut(ref Ortak.IskEski, Dilim(iskEski, IskEskiTavan));
        // The list width is never 0: a measured 40 becomes 52 with the padding, and is then raised
        // to the 66 minimum.
        Buyut(ref Ortak.Liste,
            Math.Clamp(listeAdi + ListeKrom, ListeEnAz, ListeEnFazla));
        Buyut(ref Ortak.ListeEski, Dilim(listeEski, ListeEskiTavan));
        HepsineYansit();
    }

    /// <summary>
    /// Adds 8 of padding up to the ceiling: 50 becomes 58, and 130 with a 120 ceiling becomes 120.
    /// Non-positive input gives 0, so an empty slice takes no space.
    /// </summary>
    private static double Dilim(double olculen, double tavan) =>
        olculen <= 0 ? 0 : Math.Min(olculen + 8, tavan);

    /// <summary>Satırdaki sütunların toplam genişliği.</summary>
    public double ToplamGenislik => SabitKolonlar
        + StokAdiGenislik.Value + IskAraBosluk
        + Isk1Genislik.Value + Isk2Genislik.Value + Isk3Genislik.Value
        + MiktarEskiGenislik.Value + FiyatEskiGenislik.Value + IskEskiGenislik.Value
        + ListeGenislik.Value + ListeEskiGenislik.Value
        + Krom;

    /// <summary>
    /// ToplamGenislik is computed, so the toolkit generates no notification for it; every hook for
    /// a width it sums calls this method.
    /// </summary>
    private void GenislikDegisti() => OnPropertyChanged(nameof(ToplamGenislik));

    partial void OnIsk1GenislikChanged(GridLength value) => GenislikDegisti();

    partial void OnIsk2GenislikChanged(GridLength value) => GenislikDegisti();

    partial void OnIsk3GenislikChanged(GridLength value) => GenislikDegisti();

    partial void OnStokAdiGenislikChanged(GridLength value) => GenislikDegisti();

    /// <summary>
    /// MiktarKolonGenislik is derived from this width, so it is notified along with the total.
    /// </summary>
    partial void OnMiktarEskiGenislikChanged(GridLength value)
    {
        OnPropertyChanged(nameof(MiktarKolonGenislik));
        GenislikDegisti();
    }

    /// <summary>
    /// Keeps the derived FiyatKolonGenislik binding in step with the old-price slice.
    /// </summary>
    partial void OnFiyatEskiGenislikChanged(GridLength value)
    {
        OnPropertyChanged(nameof(FiyatKolonGenislik));
        GenislikDegisti();
    }

    /// <summary>
    /// Only the total depends on this width; no combined column includes it.
    /// </summary>
    partial void OnIskEskiGenislikChanged(GridLength value) => GenislikDegisti();

    partial void OnListeGenislikChanged(GridLength value)
    {
        OnPropertyChanged(nameof(ListeKolonGenislik));
        GenislikDegisti();
    }

    /// <summary>
    /// Shares the ListeKolonGenislik notification with the list width hook, because both parts feed
    /// that sum.
    /// </summary>
    partial void OnListeEskiGenislikChanged(GridLength value)
    {
        OnPropertyChanged(nameof(ListeKolonGenislik));
        GenislikDegisti();
    }

    [ObservableProperty]
    public partial GridLength DegisimAdGenislik { get; set; } = new(0);

    [ObservableProperty]
    public partial GridLength DegisimMiktarGenislik { get; set; } = new(0);

    [ObservableProperty]
    public partial GridLength DegisimFiyatGenislik { get; set; } = new(0);

    [ObservableProperty]
    public partial GridLength DegisimIskontoGenislik { get; set; } = new(0);

    /// <summary>
    /// Grow-only maxima for this instance alone; Yansit does not copy them and HepsiniSifirla does
    /// not reset them.
    /// </summary>
    private double _degisimAd, _degisimMiktar, _degisimFiyat, _degisimIskonto;

    /// <summary>
    /// Same padding and ceiling rule as the shared slices, but other rows do not see the result and
    /// ToplamGenislik does not include it.
    /// </summary>
    public void DegisimDilimleriniAyarla(double ad, double miktar, double fiyat, double iskonto)
    {
        Buyut(ref _degisimAd, Dilim(ad, DegisimAdTavan));
        Buyut(ref _degisimMiktar, Dilim(miktar, DegisimMiktarTavan));
        Buyut(ref _degisimFiyat, Dilim(fiyat, DegisimFiyatTavan));
        Buyut(ref _degisimIskonto, Dilim(iskonto, DegisimIskontoTavan));
        // Assigned after all four maxima are updated, so the bindings see the grown values.
        DegisimAdGenislik = new GridLength(_degisimAd);
        DegisimMiktarGenislik = new GridLength(_degisimMiktar);
        DegisimFiyatGenislik = new GridLength(_degisimFiyat);
        DegisimIskontoGenislik = new GridLength(_degisimIskonto);
    }
}
