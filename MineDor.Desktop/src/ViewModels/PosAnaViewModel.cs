/*
 * Holds the POS home page state. YukleAsync starts the summary request and the first-page list
 * request together, waits for both, and only then publishes Ozet and replaces SonTahsilatlar in a
 * single ReplaceAll call. Failures become ErrorMessage text, while cancellation of the caller's
 * token is silent.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>POS ana sayfasının durumu.</summary>
public sealed partial class PosAnaViewModel : ObservableObject {
    private readonly IPosService _service;

    public PosAnaViewModel(IPosService service) {
        _service = service;
        SonTahsilatlar = new BulkObservableCollection<PosOdemeOzet>();
    }

    public BulkObservableCollection<PosOdemeOzet> SonTahsilatlar { get; }

    [ObservableProperty] public partial PosOzet? Ozet { get; set; }
    [ObservableProperty] public partial bool IsLoading { get; set; }
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(HataVar))] public partial string? ErrorMessage { get; set; }

    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);

    [RelayCommand]
    public async Task YukleAsync(CancellationToken ct = default) {
        IsLoading = true;
        // Cleared before loading so that an earlier error disappears during the retry; HataVar
        // follows through NotifyPropertyChangedFor.
        ErrorMessage = null;
        try {
            Task<PosOzet> ozetTask = _service.OzetAsync(ct: ct);
            Task<PosOdemeListesi> listeTask = _service.ListeAsync(sayfa: 1, sayfaBoyut: 10, ct: ct);
            // If either request fails, the exception reaches a catch before any assignment, so
            // neither Ozet nor the list is partially updated. After WhenAll, reading Result does
            // not block.
            await Task.WhenAll(ozetTask, listeTask).ConfigureAwait(true);
            Ozet = ozetTask.Result;
            SonTahsilatlar.ReplaceAll(listeTask.Result.Kayitlar);
        } catch (Exception) when (ct.IsCancellationRequested) {
            // sayfa terk edildi
        } catch (Exception ex) when (ApiHata.IptalZinciri(ex)) {
            // Bizim ct'miz iptal edilmeden gelen iptal zaman aşımıdır; hata sanılmaz.
            ErrorMessage = "POS verisi zaman aşımına uğradı.";
        } catch (Exception ex) {
            ErrorMessage = "POS verisi alınamadı: " + HataBildir.Mesaj(ex);
        } finally {
            // Runs on every path, including silent cancellation, so the loading indicator always
            // clears.
            IsLoading = false;
        }
    }
}
