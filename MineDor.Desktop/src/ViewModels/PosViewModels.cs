/*
 * Two view models back the POS collection screens: one loads a filtered, paged list of payments
 * and the other loads one payment and runs actions on it. Both call IPosService, resume on the
 * captured context so bound properties are set on the UI thread, and show failures through
 * ErrorMessage instead of throwing. On the detail model, each action command calls the service and
 * then reloads the detail through YukleAsync, which refreshes the visibility flags.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>POS tahsilat listesi — aramalar, filtre, sayfalama.</summary>
public sealed partial class PosTahsilatListesiViewModel : ObservableObject
{
    private readonly IPosService _service;

    public PosTahsilatListesiViewModel(IPosService service)
    {
        _service = service;
        Kayitlar = new BulkObservableCollection<PosOdemeOzet>();
        // The default window covers the last 30 days up to now.
        Baslangic = DateTimeOffset.Now.AddDays(-30);
        Bitis = DateTimeOffset.Now;
        DurumFiltresi = "";
        Sayfa = 1;

        // The leading empty option means no status filter; YukleAsync sends null for it.
        DurumSecenekler = new[] { "", "BASARILI", "REDDEDILDI", "IPTAL", "IADE", "HATA", "TIMEOUT" };
    }

    public BulkObservableCollection<PosOdemeOzet> Kayitlar { get; }

    [ObservableProperty] private bool isLoading;
    [ObservableProperty] private string? errorMessage;
    [ObservableProperty] private DateTimeOffset baslangic;
    [ObservableProperty] private DateTimeOffset bitis;
    [ObservableProperty] private string? durumFiltresi;
    [ObservableProperty] private bool sadeceMikroBekleyenler;
    [ObservableProperty] private int sayfa;
    [ObservableProperty] private int toplamSayi;

    public IReadOnlyList<string> DurumSecenekler { get; }

    /// <summary>
    /// This is computed from ToplamSayi, so YukleAsync raises its change notice by hand after
    /// updating the total.
    /// </summary>
    public string Baslik => $"POS Tahsilat ({ToplamSayi})";

    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);

    /// <summary>
    /// The generated ErrorMessage setter calls this hook, so bindings on HataVar refresh whenever
    /// the message changes.
    /// </summary>
    partial void OnErrorMessageChanged(string? value) => OnPropertyChanged(nameof(HataVar));

    [RelayCommand]
    public async Task YukleAsync(CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            // Only the local calendar dates of the picked times are sent. An unchecked mikro box
            // becomes null rather than false, so it applies no filter instead of asking for the
            // opposite set. Pages hold 50 rows.
            var liste = await _service.ListeAsync(
                    cariKod: null,
                    baslangic: DateOnly.FromDateTime(Baslangic.LocalDateTime),
                    bitis: DateOnly.FromDateTime(Bitis.LocalDateTime),
                    durum: string.IsNullOrEmpty(DurumFiltresi) ? null : DurumFiltresi,
                    sadeceMikroBekleyenler: SadeceMikroBekleyenler ? true : null,
                    sayfa: Sayfa,
                    sayfaBoyut: 50,
                    ct: ct)
                .ConfigureAwait(true);
            Kayitlar.ReplaceAll(liste.Kayitlar);
            ToplamSayi = liste.ToplamSayi;
            OnPropertyChanged(nameof(Baslik));
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // sayfa kapandı veya yenileme iptal edildi — hata değil
        }
        catch (Exception ex)
        {
            ErrorMessage = "Liste alınamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }
}

/// <summary>POS ödeme detayı — aksiyonlar (iptal/iade/pdf/mikro), yetkiye göre.</summary>
public sealed partial class PosTahsilatDetayViewModel : ObservableObject
{
    private readonly IPosService _service;
    private readonly IAuthService _auth;

    public PosTahsilatDetayViewModel(IPosService service, IAuthService auth)
    {
        _service = service;
        _auth = auth;
        MikroMakbuzSeri = "MG";
    }

    [ObservableProperty] private PosOdemeDetay? detay;
    [ObservableProperty] private bool isLoading;
    [ObservableProperty] private string? errorMessage;
    [ObservableProperty] private string? basariMesaji;
    [ObservableProperty] private string mikroMakbuzNo = string.Empty;
    [ObservableProperty] private string mikroMakbuzSeri;
    [ObservableProperty] private decimal iadeTutari;
    [ObservableProperty] private bool pdfYukleniyor;
    [ObservableProperty] private bool slipYukleniyor;

    private bool IadeYetkili => _auth.CurrentUser?.IsYonetici ?? false;
    private bool IsGelistirici => _auth.CurrentUser?.IsGelistirici ?? false;

    /// <summary>
    /// The flags depend only on Detay and the current user. For example, a BASARILI payment from an
    /// earlier day shows the refund action to an IsYonetici user and the locked refund to anyone
    /// else. A same-day payment offers cancel instead.
    /// </summary>
    public bool IptalGoster => Detay is { Durum: "BASARILI", AyniGunMu: true };
    public bool IadeGoster => Detay is { Durum: "BASARILI", AyniGunMu: false } && IadeYetkili;
    public bool IadeKilitli => Detay is { Durum: "BASARILI", AyniGunMu: false } && !IadeYetkili;
    public bool MikroGoster => Detay is { Durum: "BASARILI", MikroAktarildi: false } && IsGelistirici;
    public bool MakbuzGoster => Detay?.MakbuzVar ?? false;
    public bool SlipGoster => Detay?.SlipVar ?? false;
    public bool AksiyonGoster => Detay is { Durum: "BASARILI" };

    /// <summary>
    /// Setting Detay does not notify these computed flags, so this must run after every load.
    /// </summary>
    private void NotifyDurumProps()
    {
        OnPropertyChanged(nameof(IptalGoster));
        OnPropertyChanged(nameof(IadeGoster));
        OnPropertyChanged(nameof(IadeKilitli));
        OnPropertyChanged(nameof(MikroGoster));
        OnPropertyChanged(nameof(MakbuzGoster));
        OnPropertyChanged(nameof(SlipGoster));
        OnPropertyChanged(nameof(AksiyonGoster));
    }

    public async Task YukleAsync(string orderId, CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            Detay = await _service.DetayAsync(orderId, ct).ConfigureAwait(true);
            // The refund amount is reset to the full payment amount on each load.
            IadeTutari = Detay.Tutar;
            NotifyDurumProps();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // sayfa kapandı — hata değil
        }
        catch (Exception ex)
        {
            ErrorMessage = "Detay alınamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Uses the receipt number and series stored on Detay, not the editable fields. A number that
    /// does not parse as an int, such as "A12", returns null without a service call. Service errors
    /// reach the caller, and the busy flag is still cleared.
    /// </summary>
    public async Task<byte[]?> MakbuzPdfIndirAsync(CancellationToken ct = default)
    {
        var d = Detay;
        if (d is null || !int.TryParse(d.MikroMakbuzNo, out var makbuzNo)) return null;
        PdfYukleniyor = true;
        try
        {
            return await _service.MakbuzPdfIndirAsync(d.CariKod, makbuzNo, d.MikroMakbuzSeri, ct).ConfigureAwait(true);
        }
        finally
        {
            PdfYukleniyor = false;
        }
    }

    public async Task<byte[]?> SlipPdfIndirAsync(CancellationToken ct = default)
    {
        var d = Detay;
        if (d is null) return null;
        SlipYukleniyor = true;
        try
        {
            return await _service.SlipPdfIndirAsync(d.OrderId, ct).ConfigureAwait(true);
        }
        finally
        {
            SlipYukleniyor = false;
        }
    }

    [RelayCommand]
    private async Task IptalAsync()
    {
        if (Detay is null) return;
        ErrorMessage = null;
        BasariMesaji = null;
        try
        {
            // BasariMesaji survives the reload because YukleAsync clears only ErrorMessage.
            var s = await _service.OdemeIptalAsync(Detay.OrderId).ConfigureAwait(true);
            BasariMesaji = "İptal: " + s.Mesaj;
            await YukleAsync(Detay.OrderId).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            ErrorMessage = "İptal edilemedi: " + HataBildir.Mesaj(ex);
        }
    }

    [RelayCommand]
    private async Task IadeAsync()
    {
        if (Detay is null) return;
        // Partial and full refunds are allowed. With Tutar 100, amounts of 40 or 100 pass, while 0
        // or 150 stop here with no service call.
        if (IadeTutari <= 0 || IadeTutari > Detay.Tutar)
        {
            ErrorMessage = "Geçersiz iade tutarı.";
            return;
        }
        ErrorMessage = null;
        BasariMesaji = null;
        try
        {
            var s = await _service.OdemeIadeAsync(Detay.OrderId, IadeTutari).ConfigureAwait(true);
            BasariMesaji = "İade: " + s.Mesaj;
            await YukleAsync(Detay.OrderId).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            ErrorMessage = "İade edilemedi: " + HataBildir.Mesaj(ex);
        }
    }

    [RelayCommand]
    private async Task MikroAktarildiIsaretleAsync()
    {
        // A blank receipt number does nothing and sets no message. The number and series are
        // trimmed before they are sent.
        if (Detay is null || string.IsNullOrWhiteSpace(MikroMakbuzNo)) return;
        ErrorMessage = null;
        BasariMesaji = null;
        try
        {
            await _service.MikroAktarildiIsaretleAsync(
                    Detay.OrderId,
                    MikroMakbuzNo.Trim(),
                    MikroMakbuzSeri.Trim())
                .ConfigureAwait(true);
            BasariMesaji = "Mikro aktarımı işaretlendi.";
            await YukleAsync(Detay.OrderId).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            ErrorMessage = "İşaretlenemedi: " + HataBildir.Mesaj(ex);
        }
    }
}
