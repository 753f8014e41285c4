using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Gelen kutusunun bir konuşma satırı; metinler hazır gelir.
/// </summary>
public sealed record KonusmaSatir(
    long Id,
    string Baslik,
    string Onizleme,
    string SaatText,
    string OkunmamisSayisi,
    bool OkunmamisVar,
    bool Online);

/// <summary>
/// Gelen kutusu: servisin konuşma önbelleğini yansıtır. Önbellek başka bir yerden
/// (bildirim, yeni konuşma) tazelendiğinde liste kendiliğinden güncellenir.
/// </summary>
public sealed partial class KonusmaListeViewModel : ObservableObject
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    private readonly IMesajlasmaService _service;

    /// <summary>
    /// Captured at construction (the page resolves this singleton on the UI thread), so cache
    /// changes raised on a worker thread are applied on the UI thread.
    /// </summary>
    private readonly SynchronizationContext? _ui = SynchronizationContext.Current;

    public KonusmaListeViewModel(IMesajlasmaService service)
    {
        _service = service;
        _service.KonusmalarChanged += (_, _) =>
        {
            if (_ui is null || SynchronizationContext.Current == _ui) OnbellektenDoldur();
            else _ui.Post(_ => OnbellektenDoldur(), null);
        };
        OnbellektenDoldur();
    }

    public BulkObservableCollection<KonusmaSatir> Konusmalar { get; } = new();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KonusmaYok))]
    public partial bool Yukleniyor { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KonusmaYok))]
    public partial string? HataMesaji { get; set; }

    /// <summary>Yükleme bitti, hata yok ve liste boş.</summary>
    public bool KonusmaYok => !Yukleniyor && string.IsNullOrEmpty(HataMesaji) && Konusmalar.Count == 0;

    [RelayCommand]
    private async Task YenileAsync(CancellationToken ct = default)
    {
        Yukleniyor = true;
        HataMesaji = null;
        try
        {
            // The service raises KonusmalarChanged after refreshing, which redraws the list.
            await _service.RefreshKonusmalarAsync(ct).ConfigureAwait(true);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            // A list already on screen stays; the error is shown above it.
            HataMesaji = "Konuşmalar alınamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            Yukleniyor = false;
        }
    }

    private void OnbellektenDoldur()
    {
        Konusmalar.ReplaceAll(_service.CachedKonusmalar
            .OrderByDescending(k => Zaman(k.SonMesajTarihi) ?? Zaman(k.OlusturmaTarihi) ?? DateTime.MinValue)
            .Select(Satir)
            .ToList());
        OnPropertyChanged(nameof(KonusmaYok));
    }

    private static KonusmaSatir Satir(Konusma k)
    {
        // Group and announcement chats show their own name; direct chats show the other person.
        var grup = k.Tip is "grup" or "duyuru";
        var baslik = grup
            ? (string.IsNullOrWhiteSpace(k.Ad) ? "Grup" : k.Ad)
            : k.KarsiTaraf?.AdSoyad ?? k.KarsiTaraf?.KullaniciAdi ?? "Konuşma";
        var onizleme = string.IsNullOrWhiteSpace(k.SonMesajOnizleme)
            ? string.Empty
            : grup && !string.IsNullOrWhiteSpace(k.SonMesajGonderenAd)
                ? $"{k.SonMesajGonderenAd}: {k.SonMesajOnizleme}"
                : k.SonMesajOnizleme;
        return new KonusmaSatir(
            k.Id,
            baslik,
            onizleme,
            SaatText(k.SonMesajTarihi ?? k.OlusturmaTarihi),
            k.OkunmamisSayisi > 99 ? "99+" : k.OkunmamisSayisi.ToString(CultureInfo.InvariantCulture),
            k.OkunmamisSayisi > 0,
            !grup && k.KarsiTaraf?.Online == true);
    }

    /// <summary>Sunucu zamanları UTC gelir; yerel saate çevrilir.</summary>
    private static DateTime? Zaman(string? iso) => GecenSure.Coz(iso ?? string.Empty)?.ToLocalTime();

    /// <summary>Bugün "14:05", dün "Dün", daha eski "03.11.2025".</summary>
    private static string SaatText(string? iso)
    {
        if (Zaman(iso) is not { } t) return string.Empty;
        if (t.Date == DateTime.Today) return t.ToString("HH:mm", Tr);
        if (t.Date == DateTime.Today.AddDays(-1)) return "Dün";
        return t.ToString("dd.MM.yyyy", Tr);
    }
}
