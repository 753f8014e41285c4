/*
 * Keeps an editable list of date and amount rows, saves them to settings as text, and shows their
 * total amount, average maturity in days and average maturity date computed by ValorHesap.Hesapla.
 * Every row is attached through SatirBagla, which subscribes SatirDegisti, so any edit refreshes
 * the result strings and the add-row flag and then saves the list. Rows that fail to parse, or
 * that have an amount of zero or less, reach the calculation as null. The _kurulum flag suppresses
 * saving while rows are loaded or reset, and the list never drops below one row.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Core.Abstractions;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// Bir valör satırı: tarih ve tutar, girildiği metinle.
public sealed partial class ValorSatir : ObservableObject
{
    [ObservablePropertyAttribute]
    public partial bool Silinebilir { get; set; }

    [ObservablePropertyAttribute] private string tarih = string.Empty;
    [ObservablePropertyAttribute] private string tutar = string.Empty;
}

/// Valörmatik: tarih + tutar satırlarından toplam tutar, ortalama vade gün ve
/// ortalama vade tarihi hesaplanır.
///
/// Formül MineDor.Core.Util.ValorHesap'ta.
///
/// Satırlar ayarlara kaydedilir; sayfa kapanınca kaybolmaz.
public sealed partial class ValormatikViewModel : ObservableObject
{
    private const string SatirlarAnahtari = "valormatik.satirlar";

    private readonly ISettingsStore _ayarlar;
    private bool _kurulum;

    public ObservableCollection<ValorSatir> Satirlar { get; } = new();

    public ValormatikViewModel(ISettingsStore ayarlar)
    {
        _ayarlar = ayarlar;
        _kurulum = true;
        // Saved rows are attached first; an empty or unreadable setting leaves the list empty, so
        // one blank row is added.
        foreach (var satir in Coz(ayarlar.Get(SatirlarAnahtari)))
            SatirBagla(satir);
        if (Satirlar.Count == 0) SatirBagla(YeniSatir());
        _kurulum = false;
        // Runs after loading so the Silinebilir flags and result strings match the final row
        // count.
        SatirDurumuTazele();
    }

    /// Yılsız girilen tarihler için varsayılan yıl bugünden türetilir.
    private static DateOnly Bugun => DateOnly.FromDateTime(DateTime.Today);
    public int VarsayilanYil => VadeTarihGirdi.VarsayilanYil(Bugun);

    /// <summary>
    /// Recomputed on every access with today as the reference day; a null result makes the three
    /// texts show their zero placeholders.
    /// </summary>
    private ValorHesap.Sonuc? Sonuc => ValorHesap.Hesapla(Satirlar.Select(SatirCoz).ToList(), Bugun);

    public string ToplamTutarMetin
    {
        get { if (Sonuc is not { } s) return "₺0"; return "₺" + s.ToplamTutar.ToString("#,##0.##", Tr); }
    }
    public string OrtalamaVadeGunMetin
    {
        get { if (Sonuc is not { } s) return "0 gün"; return $"{s.OrtalamaVadeGun} gün"; }
    }
    public string OrtalamaVadeTarihiMetin
    {
        get { if (Sonuc is not { } s) return "—"; return VadeTarihGirdi.Yaz(s.OrtalamaVadeTarihi); }
    }

    /// Yeni satır son satırın tarihinden türetildiği için son tarih okunabiliyorsa eklenebilir.
    public bool SatirEklenebilir =>
        Satirlar.Count > 0 && VadeTarihGirdi.Coz(Satirlar[^1].Tarih, VarsayilanYil) is not null;

    public void SatirEkle()
    {
        var son = Satirlar.Count > 0 ? Satirlar[^1] : null;
        // Yeni satır: son satırın tarihinden bir ay sonrası, aynı tutarla.
        var tarih = son is { } ? VadeTarihGirdi.Coz(son.Tarih, VarsayilanYil) : null;
        // Nothing is added when the last date cannot be read, matching SatirEklenebilir. AddMonths
        // clamps to the end of the month, so 31 January becomes the last day of February.
        if (son is null || tarih is not { } t) return;
        SatirBagla(new ValorSatir { Tarih = VadeTarihGirdi.Yaz(t.AddMonths(1)), Tutar = son.Tutar });
        SatirDurumuTazele(); Kaydet();
    }

    public void SatirSil(ValorSatir satir)
    {
        // Refuses to remove the only remaining row or a row not in the list; after removal the
        // handler is detached so the removed row no longer triggers saves.
        if (Satirlar.Count <= 1 || !Satirlar.Remove(satir)) return;
        satir.PropertyChanged -= SatirDegisti; SatirDurumuTazele(); Kaydet();
    }

    public void Temizle()
    {
        // Suppresses saving during the clear and re-add, then saves once at the end.
        _kurulum = true;
        foreach (var s in Satirlar) s.PropertyChanged -= SatirDegisti;
        Satirlar.Clear(); SatirBagla(YeniSatir());
        _kurulum = false; SatirDurumuTazele(); Kaydet();
    }

    public void TarihiTamamla(ValorSatir satir) => satir.Tarih = VadeTarihGirdi.Tamamla(satir.Tarih, VarsayilanYil);

    private static ValorSatir YeniSatir() => new() { Tarih = string.Empty, Tutar = string.Empty };

    private void SatirBagla(ValorSatir satir)
    {
        satir.PropertyChanged += SatirDegisti;
        Satirlar.Add(satir);
    }

    private void SatirDegisti(object? gonderen, PropertyChangedEventArgs e)
    {
        // Silinebilir is display state set by SatirDurumuTazele; reacting to it would refresh and
        // save once per row every time the row count changes.
        if (e.PropertyName == nameof(ValorSatir.Silinebilir)) return;
        SonucuBildir(); OnPropertyChanged(nameof(SatirEklenebilir)); Kaydet();
    }

    private void SatirDurumuTazele()
    {
        foreach (var satir in Satirlar) satir.Silinebilir = Satirlar.Count > 1;
        SonucuBildir(); OnPropertyChanged(nameof(SatirEklenebilir));
    }

    private void SonucuBildir()
    {
        OnPropertyChanged(nameof(ToplamTutarMetin));
        OnPropertyChanged(nameof(OrtalamaVadeGunMetin));
        OnPropertyChanged(nameof(OrtalamaVadeTarihiMetin));
    }

    private ValorHesap.Kalem? SatirCoz(ValorSatir satir)
    {
        // A row counts only with a readable date and an amount above zero; empty, invalid, zero or
        // negative amounts map to null.
        if (VadeTarihGirdi.Coz(satir.Tarih, VarsayilanYil) is not { } tarih ||
            TutarGirdi.Ayristir(satir.Tutar) is not { } tutar || tutar <= 0)
            return null;
        return new ValorHesap.Kalem(tarih, tutar);
    }

    private void Kaydet()
    {
        if (_kurulum) return;
        string hamSatir(ValorSatir s) => s.Tarih + "|" + s.Tutar;
        // Each row is stored as its date text and amount text joined by '|', with rows separated
        // by newlines.
        _ayarlar.Set(SatirlarAnahtari, string.Join('\n', Satirlar.Select(hamSatir)));
    }

    private static IEnumerable<ValorSatir> Coz(string ham)
    {
        if (string.IsNullOrWhiteSpace(ham)) yield break;
        foreach (var hat in ham.Split('\n'))
        {
            var p = hat.Split('|');
            // Only lines that split into exactly two parts become rows; all other lines are
            // skipped.
            if (p.Length == 2) yield return new ValorSatir { Tarih = p[0], Tutar = p[1] };
        }
    }

    private static readonly System.Globalization.CultureInfo Tr =
        System.Globalization.CultureInfo.GetCultureInfo("tr-TR");
}
