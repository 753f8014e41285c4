using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Geçilen Kartlar ekranı — veri <see cref="IPosService.GecilenKartlarAsync"/>
/// ile sunucudan gelir; makbuz PDF'i için seçili kartın <see cref="GecilenKart.Sira"/>'sı
/// kullanılır.</summary>
public sealed partial class GecilenKartlarViewModel : ObservableObject
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    private readonly IPosService _service;

    /// <summary>Sürmekte olan yüklemenin iptal kaynağı; yeni bir yükleme eskisini iptal eder.</summary>
    private CancellationTokenSource? _yukleCts;

    /// <summary>Ekranda gösterilen satırlar.</summary>
    public BulkObservableCollection<GecilenKart> Kartlar { get; }

    /// <summary>Gösterilen gün.</summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(GunText), nameof(BugunMu))]
    private DateTimeOffset _gun;

    /// <summary>Yükleme (ilk yükleme ya da gün değişimi) gidiyor mu?</summary>
    [ObservableProperty] private bool _isLoading;

    /// <summary>Kullanıcıya gösterilen hata mesajı (null = hata yok). <see cref="HataVar"/>
    /// bu özellikten türetilir.</summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(HataVar))]
    private string? _errorMessage;

    /// <summary>Sunucu yanıtı (ToplamAdet, ToplamTutarText, Kartlar) —
    /// bkz. <see cref="GecilenKartlarYanit"/>.</summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(OzetText))] private GecilenKartlarYanit? _yanit;

    /// <summary>Makbuz PDF'i indiriliyor mu?</summary>
    [ObservableProperty] private bool _pdfYukleniyor;

    /// <summary>En fazla bugün — sonrası sunucuda zaten işlem yokken gidilmesin.</summary>
    public DateTimeOffset MaxGun => DateTimeOffset.Now.Date;

    /// <summary>"Bugün" kısayolu görünür mü (zaten bugün ise gerek yok).</summary>
    public bool BugunMu => Gun.Date >= DateTimeOffset.Now.Date;

    /// <summary>"2 Temmuz 2026, Salı" biçiminde gün başlığı.</summary>
    public string GunText => Gun.ToString("d MMMM yyyy, dddd", Tr);

    /// <summary>İşlem adedi ve toplam tutardan oluşan özet rozeti.</summary>
    public string OzetText => Yanit is { } y ? $"{y.ToplamAdet} işlem · {y.ToplamTutarText}" : string.Empty;

    /// <summary>Boş hali göstermek için — yükleme bitti, hata yok, liste boş.</summary>
    public bool BosMu => !IsLoading && Kartlar.Count == 0 && ErrorMessage is null;

    /// <summary><see cref="ErrorMessage"/>'dan türetilen, XAML bağlaması için düz görünüm.</summary>
    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);

    /// <param name="service">Sanal-POS operasyonları —
    /// <see cref="IPosService.GecilenKartlarAsync" /> + <see cref="IPosService.MakbuzPdfIndirAsync" />.</param>
    public GecilenKartlarViewModel(IPosService service)
    {
        _service = service;
        Kartlar = new BulkObservableCollection<GecilenKart>();
        // Ekran bugünle açılır.
        _gun = DateTimeOffset.Now.Date;
    }

    [RelayCommand]
    public async Task YukleAsync(CancellationToken ct = default)
    {
        // BosMu has no backing field, so it is raised by hand here and in finally; without that
        // the empty state keeps showing its old value.
        _yukleCts?.Cancel();
        CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        _yukleCts = cts;
        ct = cts.Token;
        IsLoading = true;
        ErrorMessage = null;
        OnPropertyChanged(nameof(BosMu));
        try
        {
            // Gun may carry any offset, so it is moved to local time before the date is taken;
            // this gives the same calendar day that GunText and the day-step commands use.
            DateOnly gun = DateOnly.FromDateTime(Gun.LocalDateTime.Date);
            GecilenKartlarYanit yanit = await _service.GecilenKartlarAsync(gun, ct).ConfigureAwait(true);
            ct.ThrowIfCancellationRequested();
            Yanit = yanit;
            Kartlar.ReplaceAll(yanit.Kartlar);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // Eski bir yüklemenin iptali (gün değiştirme) mesaj üretmez.
        }
        catch (Exception ex)
        {
            ErrorMessage = "Geçilen kartlar alınamadı: " + HataBildir.Mesaj(ex);
            // A failed load clears the list so the rows of the previous day don't stay on screen
            // under the error. Yanit is not reset, so the summary still shows the last good
            // response.
            Kartlar.Clear();
        }
        finally
        {
            // This runs on every path, cancellation included, so the loading indicator turns off
            // once the latest load ends.
            if (ReferenceEquals(_yukleCts, cts))
            {
                _yukleCts = null;
                IsLoading = false;
                OnPropertyChanged(nameof(BosMu));
            }
            cts.Dispose();
        }
    }

    [RelayCommand]
    private async Task OncekiGunAsync()
    {
        Gun = Gun.AddDays(-1);
        await YukleAsync();
    }

    [RelayCommand]
    private async Task SonrakiGunAsync()
    {
        DateTimeOffset aday = Gun.AddDays(1);
        // Gelecek gün işlem olamaz; boşa sorgu atmayalım.
        if (aday.Date > DateTimeOffset.Now.Date) return;
        Gun = aday;
        await YukleAsync();
    }

    [RelayCommand]
    private async Task BuguneAsync()
    {
        Gun = DateTimeOffset.Now.Date;
        await YukleAsync();
    }

    /// <summary>Seçilen gün değerini uygular ve yükler. Gelecek bir güne ya da zaten
    /// gösterilen güne gidilmez.</summary>
    public async Task GunSecAsync(DateOnly gun, CancellationToken ct = default)
    {
        // The date is built at midnight with the local offset, the same shape as the value from
        // DateTimeOffset.Now.Date.
        var aday = new DateTimeOffset(gun.ToDateTime(TimeOnly.MinValue));
        // Picking the day already shown returns without a new request, and so does a future day.
        if (aday.Date > DateTimeOffset.Now.Date || aday.Date == Gun.Date) return;
        Gun = aday;
        await YukleAsync(ct);
    }

    /// <summary>Bir geçilen kartın makbuzunu (PDF) sunucudan alır
    /// (<see cref="IPosService.MakbuzPdfIndirAsync" />). Dönüş: PDF baytları.</summary>
    public async Task<byte[]> MakbuzPdfIndirAsync(GecilenKart kart, CancellationToken ct = default)
    {
        PdfYukleniyor = true;
        try
        {
            // The receipt is found by the customer code, Sira and Seri of the card. If the call
            // throws, finally still clears PdfYukleniyor and the exception reaches the caller.
            return await _service.MakbuzPdfIndirAsync(kart.CariKod, kart.Sira, kart.Seri, ct).ConfigureAwait(true);
        }
        finally
        {
            PdfYukleniyor = false;
        }
    }
}

/// <summary>Taksit seçim listesindeki bir satır.</summary>
public sealed partial class TaksitSatiriVM : ObservableObject
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Taksit sayısı.</summary>
    public int N { get; }

    public string Baslik { get; }

    public string AylikText { get; }

    public string KomisyonDahilText { get; }

    public string ToplamText { get; }

    [ObservableProperty] private bool _secili;

    public TaksitSatiriVM(int n, decimal? toplam, bool komisyonDahil, decimal oran, bool secili)
    {
        N = n;
        Baslik = n == 1 ? "Tek Çekim" : $"{n} Taksit";
        // The monthly amount is shown only for more than one instalment and only when a total is
        // known. For example, 1200 over 3 is written as "Aylık ₺400,00".
        AylikText = toplam is decimal aylikToplam && n > 1
            ? "Aylık ₺" + (aylikToplam / n).ToString("N2", Tr)
            : string.Empty;
        // The rate in brackets is left out when it is zero or negative, so this shows just
        // "Komisyon dahil".
        KomisyonDahilText = komisyonDahil
            ? "Komisyon dahil" + (oran > 0m ? " (%" + OranKisa(oran) + ")" : string.Empty)
            : string.Empty;
        ToplamText = toplam is decimal tutar ? "₺" + tutar.ToString("N2", Tr) : string.Empty;
        Secili = secili;
    }

    /// <summary>Tam sayı oranı ondalıksız, diğerlerini en fazla iki haneyle yazar.</summary>
    internal static string OranKisa(decimal o) =>
        o == Math.Truncate(o)
            ? ((long)o).ToString(CultureInfo.InvariantCulture)
            : o.ToString("0.##", Tr);
}
