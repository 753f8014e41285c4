/*
 * Loads a per-salesperson collection table for a chosen date range, and lets the user drill from a
 * row into its sales invoices or from a tahsilat cell into receipts. LoadAsync records the range
 * it actually loaded in _sonBas/_sonBit, and every drill node is built from that recorded range
 * rather than from the pickers. DrillYukleAsync fetches a node's documents, caches them under a
 * key built from that node, and shows them only while the node is still active. Opening a new
 * drill, going back, or reloading cancels the pending drill request, and each reload clears the
 * cache.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Tahsilat raporu: plasiyer bazında tahsilat tablosu ve
/// satır/hücre detayına (satış faturaları / makbuzlar) iniş.</summary>
public sealed partial class TahsilatRaporuViewModel : ObservableObject
{
    /// <summary>
    /// The pickers default to the last 30 days, but no rows exist until LoadAsync runs.
    /// </summary>
    public TahsilatRaporuViewModel(IRaporService service, IAuthService auth)
    {
        this.service = service;
        this.auth = auth;
        Satirlar = [];
        Baslangic = DateTimeOffset.Now.AddDays(-30);
        Bitis = DateTimeOffset.Now;
        // Both start as today, so TekGun is true before the first load.
        _sonBas = DateOnly.FromDateTime(DateTime.Today);
        _sonBit = DateOnly.FromDateTime(DateTime.Today);
        DrillBaslik = string.Empty;
        DrillToplamText = string.Empty;
        DrillSatirlar = [];
        _drillCache = new();
    }

    public BulkObservableCollection<TahsilatRaporSatir> Satirlar { get; }
    private readonly IRaporService service;
    private readonly IAuthService auth;

    [ObservableProperty] public partial DateTimeOffset Baslangic { get; set; }
    [ObservableProperty] public partial DateTimeOffset Bitis { get; set; }
    [ObservableProperty] public partial bool IsLoading { get; set; }
    [ObservableProperty] public partial string? ErrorMessage { get; set; }
    public string Baslik => $"Tahsilat Raporu ({Satirlar.Count})";
    private DateOnly _sonBas, _sonBit;
    /// <summary>
    /// Compares the last loaded range, not the pickers, so it stays consistent with the rows in
    /// Satirlar even after the user edits the dates.
    /// </summary>
    public bool TekGun => _sonBas == _sonBit;

    /// <summary>Mail-order göstergesi yalnız tek günlük görünümde
    /// gösterilir.</summary>
    public bool MailOrderVar => TekGun && Satirlar.Any(s => s.Kaynak.MailOrderVar);

    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
        // Açık bir detay görünümü varsa önce kapatılır.
        if (Drillenmis) DrillGeri();
        IsLoading = true; ErrorMessage = null;
        try
        {
            var bas = DateOnly.FromDateTime(Baslangic.LocalDateTime);
            var bit = DateOnly.FromDateTime(Bitis.LocalDateTime);
            // When IsYonetici is true this is null and no salesperson filter applies; otherwise it
            // is the user's KullaniciAdi. With no CurrentUser it is also null, because the
            // null-conditional comparison yields false and the fallback reads null.
            string? onlyPly = auth.CurrentUser?.IsYonetici == true
                ? null : auth.CurrentUser?.KullaniciAdi;
            var rows = await service.GetTahsilatRaporuAsync(bas, bit, onlyPly, ct);
            // The service can return normally after the token fires, so the check runs again here,
            // before any state is replaced.
            ct.ThrowIfCancellationRequested();  // iptalde stale-swap etme
            // Saved only after a successful fetch, so a failed or cancelled load leaves the
            // previous range and rows in place.
            _sonBas = bas; _sonBit = bit;       // rapor yalnız geçerli aralık
            // Drills refetch after every load, even when the range is unchanged.
            _drillCache.Clear();
            // Each row is told whether the view is single-day.
            bool tekGun = bas == bit;
            Satirlar.ReplaceAll(rows.Select(p => new TahsilatRaporSatir(p, tekGun)));
            // Baslik, TekGun and MailOrderVar are computed properties, so their change
            // notifications must be raised by hand after the swap.
            OnPropertyChanged(nameof(Baslik));
            OnPropertyChanged(nameof(TekGun));
            OnPropertyChanged(nameof(MailOrderVar));
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // iptal edildi — hata gösterme.
        }
        catch (Exception ex)
        {
            // IsLoading is reset in finally, so the spinner stops on success, error and
            // cancellation alike.
            ErrorMessage = "Rapor alınamadı: " + HataBildir.Mesaj(ex);
        }
        finally { IsLoading = false; }
    }

    // ── Tahsilat Raporu detayı ───────────────────────────────────────
    // Net Satış (satır) → o plasiyerin satış faturaları;
    // tahsilat hücresi → makbuzlar.
    [ObservableProperty] public partial bool Drillenmis { get; set; }
    [ObservableProperty] public partial bool DrillYukleniyor { get; set; }
    [ObservableProperty] public partial string? DrillHata { get; set; }
    [ObservableProperty] public partial string DrillBaslik { get; set; }
    [ObservableProperty] public partial string DrillToplamText { get; set; }
    [ObservableProperty] public partial bool DrillSatirlarBos { get; set; }
    public BulkObservableCollection<TahsilatDrillSatir> DrillSatirlar { get; }

    /// <summary>Net Satış satırı drill'i (satış faturaları).</summary>
    public void SatisDetayinaGir(PlasiyerTahsilat p)
    {
        if (p is null) return;
        // The sales drill has no tahsilat type (null), which leaves an empty segment in its cache
        // key.
        AcDrill(new TahsilatDrillDugum(true, p.PlasiyerKodu, p.PlasiyerAdi,
            null, "Net Satış", _sonBas, _sonBit));
    }

    /// <summary>Tahsilat hücresi drill'i (makbuzlar; tur=DB adı).</summary>
    public void TahsilatDetayinaGir(PlasiyerTahsilat p, string tur, string baslik)
    {
        if (p is null) return;
        AcDrill(new TahsilatDrillDugum(false, p.PlasiyerKodu, p.PlasiyerAdi,
            tur, baslik, _sonBas, _sonBit));
    }

    private void AcDrill(TahsilatDrillDugum dugum)
    {
        // The request is cancelled, but DrillYukleAsync would also ignore it, because it only
        // applies results whose node is still active.
        _drillCts?.Cancel();    // önceki drill isteği varsa görünürlükten düşür
        _aktifDugum = dugum;
        Drillenmis = true;
        DrillHata = null;
        DrillBaslik = $"{dugum.PlasiyerAdi} · {dugum.Baslik}";
        // On a cache hit nothing is fetched, and any spinner left from an earlier node is cleared.
        if (_drillCache.TryGetValue(DrillKey(dugum), out var cached))
        {
            DrillUygula(cached);
            DrillYukleniyor = false;
            return;
        }
        // Stale rows from the previous node are removed, so they never show under the new title
        // while loading.
        DrillSatirlar.ReplaceAll(null);
        DrillSatirlarBos = false;
        DrillToplamText = string.Empty;
        // This is not awaited; DrillYukleAsync catches its own exceptions and reports them through
        // DrillHata.
        _ = DrillYukleAsync(dugum);
    }

    /// <summary>Detay görünümünden çıkış; detay açık değilse false
    /// döner.</summary>
    public bool DrillGeri()
    {
        // Returns false when nothing was open, letting the caller handle the back action another
        // way.
        if (!Drillenmis) return false;
        _drillCts?.Cancel();
        _aktifDugum = null;
        Drillenmis = false;
        DrillYukleniyor = false;
        DrillHata = null;
        DrillSatirlar.ReplaceAll(null);
        DrillSatirlarBos = false;
        return true;
    }

    [RelayCommand]
    private Task DrillYenileAsync()
    {
        var d = _aktifDugum;
        if (d is null) return Task.CompletedTask;
        // Without this removal, the fresh result would still be written over the cached one, but
        // the old list would be the one a cache hit uses.
        _drillCache.Remove(DrillKey(d));    // önbelleği atlayarak yenile
        return DrillYukleAsync(d);
    }

    private async Task DrillYukleAsync(TahsilatDrillDugum dugum)
    {
        // Each fetch gets its own token source, and a newer fetch cancels any older one still
        // running.
        _drillCts?.Cancel();
        _drillCts = new CancellationTokenSource();
        var ct = _drillCts.Token;
        DrillYukleniyor = true;
        DrillHata = null;
        try
        {
            string? onlyPly = auth.CurrentUser?.IsYonetici == true
                ? null : auth.CurrentUser?.KullaniciAdi;
            IReadOnlyList<TahsilatDrillSatir> satirlar;
            if (dugum.Satis)
            {
                var faturalar = await service.GetTahsilatRaporuSatislarAsync(
                    dugum.Bas, dugum.Bit, dugum.PlasiyerKodu, onlyPly, ct);
                satirlar = faturalar.Select(f => new TahsilatDrillSatir(
                    f.BelgeGosterim, f.TarihGoster, f.CariUnvan, null,
                    f.NetTutar, f.FormatlanmisTutar, f.IadeMi, f.PdfAcilabilir,
                    true, f.FaturaGuid, f.Seri, f.Sira, f.CariKodu, f.EvrakTip)).ToList();
            }
            else
            {
                var makbuzlar = await service.GetTahsilatRaporuTahsilatlarAsync(
                    dugum.Bas, dugum.Bit, dugum.PlasiyerKodu, dugum.TahsilatTur ?? "", onlyPly, ct);
                satirlar = makbuzlar.Select(m => new TahsilatDrillSatir(
                    m.BelgeGosterim, m.TarihGoster, m.CariUnvan, m.Aciklama,
                    m.Tutar, m.FormatlanmisTutar, false, m.PdfDesteklenir,
                    false, null, m.Seri ?? "", m.Sira, m.CariKodu, m.EvrakTip)).ToList();
            }
            // This check stops a fetch that was superseded while in flight from being cached or
            // shown.
            ct.ThrowIfCancellationRequested();
            // The result is cached even if the user has moved on, so reopening the node later is
            // instant.
            _drillCache[DrillKey(dugum)] = satirlar;
            // TahsilatDrillDugum is a record, so equality here is by value: a node reopened with
            // the same fields still matches.
            if (_aktifDugum == dugum)
            {
                DrillUygula(satirlar);
                DrillYukleniyor = false;
            }
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            if (_aktifDugum == dugum)
            {
                DrillHata = "Belgeler alınamadı: " + HataBildir.Mesaj(ex);
                DrillYukleniyor = false;
            }
        }
    }

    private void DrillUygula(IReadOnlyList<TahsilatDrillSatir> satirlar)
    {
        DrillSatirlar.ReplaceAll(satirlar);
        DrillSatirlarBos = satirlar.Count == 0;
        // For example, rows of 1500.4, 2000 and 250 sum to 3750.4, which N0 in tr-TR formats as "3
        // belge · ₺3.750".
        decimal toplam = satirlar.Sum(s => s.Tutar);
        DrillToplamText = $"{satirlar.Count} belge · ₺{toplam.ToString("N0", TrCulture)}";
    }

    /// <summary>Plasiyer+hücre×dönem başına belge listesi önbelleği.</summary>
    private readonly Dictionary<string, IReadOnlyList<TahsilatDrillSatir>> _drillCache;
    private CancellationTokenSource? _drillCts;
    private TahsilatDrillDugum? _aktifDugum;

    /// <summary>
    /// The prefix S or T separates sales drills from tahsilat drills for the same salesperson. The
    /// dates make entries from different loaded ranges distinct.
    /// </summary>
    private static string DrillKey(TahsilatDrillDugum d) =>
        $"{(d.Satis ? 'S' : 'T')}|{d.PlasiyerKodu}|{d.TahsilatTur}|{d.Bas:yyyy-MM-dd}|{d.Bit:yyyy-MM-dd}";

    /// <summary>
    /// The value equality of this record is what the _aktifDugum comparisons in DrillYukleAsync
    /// rely on.
    /// </summary>
    private sealed record TahsilatDrillDugum(bool Satis, string PlasiyerKodu,
        string PlasiyerAdi, string? TahsilatTur, string Baslik,
        DateOnly Bas, DateOnly Bit);

    /// <summary>
    /// This culture gives the totals their dot thousands separator.
    /// </summary>
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");
}
