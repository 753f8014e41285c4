/*
 * Backs an invoice's line-item view. Initialize is called with a Fatura first, then LoadCommand
 * fetches the summary and lines through ICariService and wraps each line in a FaturaKalemSatiri
 * for binding. The fetched summary and the document type decide which PDF, Orijinal and XML
 * buttons show. When Orijinal is visible, a background task prefetches that document into a cache
 * so OrijinalIndirAsync can return it at once. The download methods share ErrorMessage and
 * YuklemeHatasi, and each has its own busy flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml.Media.Imaging;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Fatura "Alınan Ürünler" satırı + ürün resmi (lazy yüklenir).</summary>
public sealed partial class FaturaKalemSatiri : ObservableObject
{
    /// <summary>
    /// Every column property reads through this model, and only Resim is observable, so the other
    /// columns never raise change notifications.
    /// </summary>
    private readonly FaturaSatir _kalem;

    public FaturaKalemSatiri(FaturaSatir kalem) => _kalem = kalem;

    public FaturaSatir Kalem => _kalem;

    /// <summary>Lazy yüklenen ürün resmi; henüz yoksa null.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ResimGoster), nameof(YerTutucuGoster))]
    private BitmapImage? _resim;

    /// <summary>
    /// These two are always opposite; the generated Resim setter notifies both, so exactly one of
    /// image and placeholder is visible.
    /// </summary>
    public bool ResimGoster => Resim is not null;
    public bool YerTutucuGoster => Resim is null;

    public bool ResimIstenebilir => _kalem.ResimVar;

    // ---- Sütun bağları ----
    public string StokKodu => _kalem.StokKodu;
    public string Isim => _kalem.Isim;
    public decimal Miktar => _kalem.Miktar;
    public string Birim => _kalem.Birim;
    public decimal KdvOrani => _kalem.KdvOrani;
    public string FiyatListeGosterim => _kalem.FiyatListeGosterim;
    /// <summary>
    /// A null TeklifNo becomes an empty string so the column shows a blank.
    /// </summary>
    public string TeklifNo => _kalem.TeklifNo ?? "";
    public string FormatlanmisBirimFiyat => _kalem.FormatlanmisBirimFiyat;
    public string IskontoGosterimi => _kalem.IskontoGosterimi;
    public string FormatlanmisNetFiyat => _kalem.FormatlanmisNetFiyat;
    public string FormatlanmisNetTutar => _kalem.FormatlanmisNetTutar;
    public string NetTutarRenkHex => _kalem.NetTutarRenkHex;
}

/// <summary>
/// Fatura'nın kalem satırlarını ve toplam özetini getirir.
/// <see cref="Initialize"/> + <see cref="LoadCommand"/> ile kalemler yüklenir.
/// </summary>
public sealed partial class FaturaKalemleriViewModel : ObservableObject
{
    private readonly ICariService _service;

    /// <summary>"Orijinal" ve PDF düğmelerinin görünürlüğünü belirler.</summary>
    private bool _yonSunucudan;

    /// <summary>
    /// Cached original-document bytes for the current invoice; Initialize clears the cache, and the
    /// prefetch task writes it from a pool thread.
    /// </summary>
    private byte[]? _orijinalHazir;
    /// <summary>
    /// Non-null once a prefetch has started, which stops a second start; OrijinalIndirAsync awaits
    /// it before fetching again.
    /// </summary>
    private Task? _onYuklemeIsi;

    public FaturaKalemleriViewModel(ICariService service)
    {
        _service = service;
        Satirlar = new BulkObservableCollection<FaturaKalemSatiri>();
        // Sets the backing field directly, so no notification is raised; Initialize recomputes the
        // value for each invoice.
        _pdfGosterilebilir = true;
    }

    public BulkObservableCollection<FaturaKalemSatiri> Satirlar { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(XmlGosterilebilir))]
    [NotifyPropertyChangedFor(nameof(EtkinBelgeNo))]
    [NotifyPropertyChangedFor(nameof(BaslikBelgeNo))]
    private Fatura? _fatura;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ToplamGoster))]
    [NotifyPropertyChangedFor(nameof(IskontoGoster))]
    [NotifyPropertyChangedFor(nameof(EtkinBelgeNo))]
    [NotifyPropertyChangedFor(nameof(BaslikBelgeNo))]
    [NotifyPropertyChangedFor(nameof(OrijinalGosterilebilir))]
    [NotifyPropertyChangedFor(nameof(CariAdi))]
    [NotifyPropertyChangedFor(nameof(CariGoster))]
    [NotifyPropertyChangedFor(nameof(GrMu))]
    private FaturaSatirlar? _toplam;

    public string? CariAdi => Toplam?.CariGosterimAdi;

    /// <summary>Cari adı varsa gösterilir.</summary>
    public bool CariGoster => CariAdi is not null;

    public bool GrMu => Toplam?.GrMu ?? false;

    /// <summary>
    /// Bant/XML/PDF için güvenli belge no. Fatura nesnesinden oluşturulan minimal önizlemelerde
    /// BelgeNo boş kalabiliyor; toplamdaki BelgeNo ile tamamlanır.
    /// </summary>
    public string? EtkinBelgeNo
    {
        get
        {
            // A whitespace-only BelgeNo such as "  " falls through to Toplam.BelgeNo, which stays
            // null until LoadAsync sets Toplam.
            if (!string.IsNullOrWhiteSpace(Fatura?.BelgeNo))
                return Fatura.BelgeNo;
            return Toplam?.BelgeNo;
        }
    }

    public string BaslikBelgeNo
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(EtkinBelgeNo))
                return EtkinBelgeNo;
            // Falls back to the invoice Id and finally to an empty string, so the header is never
            // bound to null.
            return Fatura?.Id ?? string.Empty;
        }
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ToplamGoster))]
    [NotifyPropertyChangedFor(nameof(IskontoGoster))]
    private bool _isLoading;

    /// <summary>Fatura özeti banner'ı sadece IsLoading bittiğinde ve satır sayısı > 0 ise gösterilir.</summary>
    public bool ToplamGoster => !IsLoading && Toplam is { SatirSayisi: > 0 };

    /// <summary>
    /// The null-forgiving operator holds because ToplamGoster is only true when Toplam is non-null.
    /// </summary>
    public bool IskontoGoster => ToplamGoster && Toplam!.IskontoVar;

    [ObservableProperty] private bool _pdfYukleniyor;
    [ObservableProperty] private bool _xmlYukleniyor;
    [ObservableProperty] private string? _errorMessage;
    [ObservableProperty] private bool _yuklemeHatasi;

    /// <summary>PDF butonu gösterilsin mi?</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(OrijinalGosterilebilir))]
    private bool _pdfGosterilebilir;

    /// <summary>"Orijinal" butonu gösterilsin mi?</summary>
    public bool OrijinalGosterilebilir => _yonSunucudan
        ? (Toplam?.OrijinalVar ?? false)
        : !PdfGosterilebilir && (Fatura?.FaturaGuid?.Length > 0);

    /// <summary>XML/UBL butonu: Faturanın kendi GUID'i olmalı.</summary>
    public bool XmlGosterilebilir => (Fatura?.FaturaGuid?.Length ?? 0) > 0;

    public void Initialize(Fatura fatura, bool yonSunucudan = false)
    {
        _yonSunucudan = yonSunucudan;
        Fatura = fatura;
        // Resets every piece of per-invoice state so nothing from the previously shown invoice
        // carries over.
        Satirlar.ReplaceAll(null);
        Toplam = null;
        _orijinalHazir = null;
        // Dropping the reference does not stop a running prefetch; the GUID check inside that task
        // discards its result.
        _onYuklemeIsi = null;

        // In server mode the PDF button starts hidden until LoadAsync reads KendiPdfVar; locally,
        // EvrakTip 0 or 3 hides it. It is set before the prefetch because local Orijinal
        // visibility depends on it.
        PdfGosterilebilir = !yonSunucudan
            && fatura.EvrakTip is not (0 or 3);
        // In server mode Toplam is null here, so Orijinal is not yet visible and the prefetch
        // waits for the call at the end of LoadAsync.
        OrijinalOnYuklemeBaslat();
    }

    private void OrijinalOnYuklemeBaslat()
    {
        if (!OrijinalGosterilebilir) return;
        if (_orijinalHazir is not null || _onYuklemeIsi is not null) return;

        var guid = Fatura?.FaturaGuid;
        if (string.IsNullOrEmpty(guid)) return;

        // Runs on the thread pool with no cancellation token, so closing the view does not stop
        // it.
        _onYuklemeIsi = Task.Run(async () =>
        {
            try
            {
                var pdf = await _service.GetFaturaOrijinalAsync(guid, default).ConfigureAwait(false);
                // If Initialize switched to another invoice meanwhile, the fetched bytes are not
                // stored.
                if (Fatura?.FaturaGuid == guid)
                    _orijinalHazir = pdf;
            }
            catch
            {
                // ön yükleme başarısızsa indirme anında yeniden denenir
            }
        });
    }

    public async Task<byte[]?> PdfIndirAsync(CancellationToken ct = default)
    {
        var guid = Fatura?.FaturaGuid;
        if (guid is not { Length: > 0 }) return null;
        // A second click while a download is running returns null instead of starting another
        // request.
        if (PdfYukleniyor) return null;

        PdfYukleniyor = true;
        ErrorMessage = null;
        YuklemeHatasi = false;
        try
        {
            return await _service.GetFaturaPdfAsync(guid, ct);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // A cancellation returns null without setting an error message.
            return null;
        }
        catch (Exception ex)
        {
            // Only a failure in LoadAsync sets YuklemeHatasi to true; download failures show just
            // the message.
            ErrorMessage = "PDF alınamadı: " + HataBildir.Mesaj(ex);
            YuklemeHatasi = false;
            return null;
        }
        finally
        {
            // Clears the busy flag on every exit path, including cancellation.
            PdfYukleniyor = false;
        }
    }

    public async Task<byte[]?> OrijinalIndirAsync(CancellationToken ct = default)
    {
        var guid = Fatura?.FaturaGuid;
        if (guid is not { Length: > 0 }) return null;

        var hazir = _orijinalHazir;
        // Cached bytes return immediately without touching the busy flag; an empty array counts as
        // not cached.
        if (hazir is { Length: > 0 }) return hazir;

        // Shares PdfYukleniyor with PdfIndirAsync, so a PDF download and an original download
        // never overlap.
        if (PdfYukleniyor) return null;

        PdfYukleniyor = true;
        ErrorMessage = null;
        YuklemeHatasi = false;
        try
        {
            var onYukleme = _onYuklemeIsi;
            // The prefetch catches its own errors, so this await only waits for it. Resuming on
            // the captured context keeps the property setters on the UI thread.
            if (onYukleme is not null)
                await onYukleme.ConfigureAwait(true);

            hazir = _orijinalHazir;
            if (hazir is { Length: > 0 }) return hazir;

            var pdf = await _service.GetFaturaOrijinalAsync(guid, ct).ConfigureAwait(true);
            _orijinalHazir = pdf;
            return pdf;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            return null;
        }
        catch (Exception ex)
        {
            ErrorMessage = HataBildir.Mesaj(ex);
            YuklemeHatasi = false;
            return null;
        }
        finally
        {
            PdfYukleniyor = false;
        }
    }

    public async Task<byte[]?> XmlIndirAsync(CancellationToken ct = default)
    {
        var guid = Fatura?.FaturaGuid;
        if (guid is not { Length: > 0 }) return null;
        // Uses its own flag, separate from PDF downloads, so an XML download can run alongside
        // one.
        if (XmlYukleniyor) return null;

        XmlYukleniyor = true;
        ErrorMessage = null;
        YuklemeHatasi = false;
        try
        {
            return await _service.GetFaturaXmlAsync(guid, ct).ConfigureAwait(true);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            return null;
        }
        catch (Exception ex)
        {
            ErrorMessage = HataBildir.Mesaj(ex);
            YuklemeHatasi = false;
            return null;
        }
        finally
        {
            XmlYukleniyor = false;
        }
    }

    /// <summary>
    /// Any line with EvrakTip 0 or 3, the same codes that hide the PDF in Initialize, marks the
    /// invoice as a purchase invoice.
    /// </summary>
    private static bool AlisFaturasiMi(IReadOnlyList<FaturaSatir> satirlar) =>
        satirlar.Count > 0 && satirlar.Any(s => s.EvrakTip is 0 or 3);

    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
        // Without a prior Initialize there is nothing to load, and the command does nothing.
        if (Fatura is null) return;
        IsLoading = true;
        ErrorMessage = null;
        YuklemeHatasi = false;

        try
        {
            var toplam = await _service.GetFaturaSatirlariAsync(Fatura.FaturaGuid, Fatura.Seri, Fatura.Sira, ct);
            // Stops here if cancelled during the fetch, so a stale result cannot replace rows for
            // a newer selection.
            ct.ThrowIfCancellationRequested();
            Toplam = toplam;
            Satirlar.ReplaceAll(toplam.Satirlar.Select(s => new FaturaKalemSatiri(s)));
            // With no lines, local mode keeps the value set in Initialize. Changing
            // PdfGosterilebilir also notifies OrijinalGosterilebilir.
            if (_yonSunucudan)
                PdfGosterilebilir = toplam.KendiPdfVar;
            else if (toplam.Satirlar.Count > 0)
                PdfGosterilebilir = !AlisFaturasiMi(toplam.Satirlar);
            // Tries the prefetch again now that OrijinalVar and PdfGosterilebilir have their
            // loaded values.
            OrijinalOnYuklemeBaslat();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // popup kapandı / başka fatura seçildi
        }
        catch (Exception ex) when (ApiHata.Kod(ex) == System.Net.HttpStatusCode.Forbidden)
        {
            // A Forbidden error shows the bare message and leaves YuklemeHatasi false; other
            // failures add a prefix and set it.
            ErrorMessage = HataBildir.Mesaj(ex);
            YuklemeHatasi = false;
        }
        catch (Exception ex)
        {
            ErrorMessage = "Kalemler yüklenemedi: " + HataBildir.Mesaj(ex);
            YuklemeHatasi = true;
        }
        finally
        {
            // Turning IsLoading off re-evaluates ToplamGoster and IskontoGoster, so the summary
            // banner can appear.
            IsLoading = false;
        }
    }
}
