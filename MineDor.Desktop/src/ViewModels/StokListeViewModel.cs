using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

public sealed partial class StokListeViewModel : ObservableObject
{
    private readonly IStokService _service;

    /// <summary>
    /// Σ21: arama sonucu bundan fazlaysa PDF almak anlamsız — buton soluk kalır.
    /// </summary>
    public const int PdfAdayUstSinir = 1000;

    /// <summary>
    /// Must be created on the UI thread, since it captures that thread's queue.
    /// </summary>
    private readonly DispatcherQueue _ui = DispatcherQueue.GetForCurrentThread();

    public StokListeViewModel(IStokService service)
    {
        _service = service;

        // Önbellek hazırsa hemen uygula; değilse StoklarChanged ile gelecek.
        var onbellek = _service.CachedStoklar;
        // An empty cache is skipped here; the list is filled when StoklarChanged fires.
        if (onbellek != null && onbellek.Count > 0)
        {
            _all = onbellek.ToList();
            ApplyFilter();
        }

        _service.StoklarChanged += OnCacheChanged;
    }

    [ObservableProperty] private bool isLoading;
    [ObservableProperty] private string? errorMessage;
    [ObservableProperty] private string searchText = string.Empty;

    // Σ21: PDF butonu görünürlüğü/aktifliği, RAM'deki liste filtreyle AYNI geçişte hesaplanır.
    [ObservableProperty]
    private bool pdfButonuGorunur;

    [ObservableProperty]
    private bool pdfButonuAktif;

    [ObservableProperty]
    private string pdfButonIpucu = "Arama sonucunu PDF olarak al";

    /// <summary>
    /// Σ21: PDF butonunun aday listesi — RAM'deki filtreyle AYNI görünür sonucun stoğu olanları.
    /// <see cref="PdfAramaMetni"/> bu listenin üretildiği arama metnidir.
    /// </summary>
    public IReadOnlyList<Stok> PdfAdaylari { get; private set; } = Array.Empty<Stok>();
    public string PdfAramaMetni { get; private set; } = string.Empty;

    /// <summary>
    /// Çekilen TÜM stoklar — <see cref="Stoklar"/> bunun arama ile filtrelenmiş halini tutar.
    /// </summary>
    private List<Stok> _all = new();

    /// <summary>
    /// ListView'a Clear()/Add çağrılarıyla tek tek olay göndermek kaydırma bozulmasına neden
    /// olmuştu; her aramada tek reset olayı — bkz. <see cref="BulkObservableCollection{T}"/>.
    /// </summary>
    public BulkObservableCollection<Stok> Stoklar { get; } = new();

    public string Baslik => $"Stoklar ({Stoklar.Count})";

    private void OnCacheChanged(object? sender, EventArgs e)
    {
        // The change event may arrive off the UI thread; the list and bound properties are only
        // touched on the queue captured at construction.
        _ui.TryEnqueue(() =>
        {
            // A null cache becomes an empty list so filtering never has to check for null.
            _all = _service.CachedStoklar?.ToList() ?? new List<Stok>();
            ApplyFilter();
        });
    }

    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
        // Önbellek doluysa liste zaten görünür; yükleniyor göstergesi yalnızca boşken açılır.
        if (_service.CachedStoklar is null or { Count: 0 })
            IsLoading = true;

        ErrorMessage = null;
        try
        {
            await _service.RefreshStoklarAsync(ct);
        }
        // İptal edildiyse hata gösterme.
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) { ErrorMessage = $"Stoklar yüklenemedi: {Services.HataBildir.Mesaj(ex)}"; }
        finally
        {
            IsLoading = false;
        }
    }

    private void ApplyFilter()
    {
        var tokenlar = TurkceArama.Tokenize(SearchText);
        // With no tokens the full list is reused as is; an all-whitespace search counts as no
        // search.
        var sonuc = tokenlar.Length == 0
            ? _all
            : _all.Where(s => TurkceArama.IcerirHepsi(s.AramaIndeksi, tokenlar)).ToList();

        Stoklar.ReplaceAll(sonuc);
        // Baslik depends on the count, so it is raised after the collection is replaced.
        OnPropertyChanged(nameof(Baslik));

        // Hiç arama yokken tüm stokları PDF yapmak anlamsız — PDF gizlenir (Σ21).
        var aramaVar = tokenlar.Length > 0;
        PdfDurumunuGuncelle(aramaVar, sonuc);
    }

    partial void OnSearchTextChanged(string value)
    {
        ApplyFilter();
    }

    private void PdfDurumunuGuncelle(bool aramaVar, IReadOnlyList<Stok> sonuc)
    {
        if (!aramaVar)
        {
            PdfAdaylari = Array.Empty<Stok>();
            PdfAramaMetni = string.Empty;
            PdfButonuGorunur = false;
            PdfButonuAktif = false;
            return;
        }

        // Candidates are the in-stock subset of the same filtered result shown in the list, so the
        // PDF never holds items the list is not showing.
        PdfAdaylari = sonuc.Where(s => s.StokVar).ToList();
        // Recorded alongside the candidates so the text and list always describe the same search
        // pass.
        PdfAramaMetni = SearchText;
        PdfButonuGorunur = true;
        var adet = PdfAdaylari.Count;
        // Enabled only for 1 to PdfAdayUstSinir-1 candidates; with the limit at 1000, 999 items
        // enables the button and 1000 disables it, which is why the tooltip says at most 999.
        PdfButonuAktif = adet > 0 && adet < PdfAdayUstSinir;
        PdfButonIpucu = adet == 0
            ? "Stoğu olan eşleşen ürün yok."
            : adet >= PdfAdayUstSinir
                ? $"Çok fazla sonuç ({adet}) — en çok {PdfAdayUstSinir - 1} ürün olabilir, aramayı daraltın."
                : $"PDF olarak al ({adet} ürün)";
    }
}
