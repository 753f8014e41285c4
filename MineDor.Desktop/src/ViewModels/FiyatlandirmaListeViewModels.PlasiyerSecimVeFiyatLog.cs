/*
 * Holds two view models: a checkbox item for the daily plasiyer selection that calls its callback
 * whenever Secili changes, and a list of irsaliye price logs loaded from the API. In the log view
 * model, an edit to SiraFiltresi strips non-digits, waits 350 ms on a background task, then queues
 * YukleAsync on the dispatcher captured at construction. Each new edit or load cancels the
 * previous token, so a superseded load never fills Loglar or updates Baslik.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Günlük plasiyer seçimi için hafif POCO. CheckBox <c>{x:Bind Item.Secili, Mode=TwoWay}</c>
/// ile bağlanır. Secili değişince ana VM yeniden yükler (debounce yok).
/// </summary>
public sealed partial class GunlukPlasiyerSecim : ObservableObject
{
    private readonly Action _degisti;

    public GunlukPlasiyerSecim(GunlukPlasiyerDto dto, bool secili, Action degisti)
    {
        Kod = dto.Plasiyer;
        FaturaSayisi = dto.FaturaSayisi;
        // Secili is set before _degisti is assigned, so a true initial value reaches
        // OnSeciliChanged with a null callback and the owner is not notified during construction.
        Secili = secili;
        _degisti = degisti;
    }

    public string Kod { get; }

    public int FaturaSayisi { get; }

    public string SayiText => $"{FaturaSayisi} fatura";

    [ObservableProperty]
    public partial bool Secili { get; set; }

    partial void OnSeciliChanged(bool value) => _degisti?.Invoke();
}

/// <summary>
/// İrsaliye fiyat değişikliklerinin log kayıtlarını listeler. Sıra filtresi sunucuya
/// gönderilir (<see cref="ILorrelinApi.GetIrsaliyeFiyatLogAsync"/>).
/// </summary>
public sealed partial class IrsaliyeFiyatLogViewModel : ObservableObject
{
    private const int DebounceMs = 350;
    private ILorrelinApi _api;
    private CancellationTokenSource? _yukleCts;
    private CancellationTokenSource? _debounceCts;
    private readonly DispatcherQueue _ui;

    public IrsaliyeFiyatLogViewModel(ILorrelinApi api)
    {
        _api = api;
        // Construction must happen on a thread with a DispatcherQueue; otherwise this is null and
        // debounced reloads cannot return to the UI thread.
        _ui = DispatcherQueue.GetForCurrentThread();
        Loglar = new BulkObservableCollection<IrsaliyeFiyatLogDto>();
        _siraFiltresi = string.Empty;
    }

    public BulkObservableCollection<IrsaliyeFiyatLogDto> Loglar { get; }

    [ObservableProperty] public partial bool Yukleniyor { get; set; }
    [ObservableProperty] public partial string? Hata { get; set; }

    [ObservableProperty]
    private string _siraFiltresi;

    /// <summary>
    /// Rakam dışı karakterler ayıklanır; geçerli değer değişince kısa bir beklemeden sonra
    /// liste UI thread'inde yeniden yüklenir.
    /// </summary>
    partial void OnSiraFiltresiChanged(string value)
    {
        // For example "12a3" becomes "123".
        var maskeli = new string(value.Where(char.IsDigit).ToArray());
        if (!string.Equals(maskeli, value, StringComparison.Ordinal))
        {
            // Reassigning re-enters this hook with the cleaned value, which passes the check and
            // starts the debounce, so returning here avoids scheduling a second load.
            SiraFiltresi = maskeli;
            return;
        }
        // Cancelling the prior token makes its pending Delay throw, so during fast typing only the
        // last edit triggers a load.
        _debounceCts?.Cancel();
        _debounceCts = new CancellationTokenSource();
        var ct = _debounceCts.Token;
        _ = Task.Run(async () =>
        {
            try
            {
                await Task.Delay(DebounceMs, ct).ConfigureAwait(false);
                if (!ct.IsCancellationRequested)
                    _ui.TryEnqueue(() => _ = YukleAsync());
            }
            catch when (ct.IsCancellationRequested) { }
        }, ct);
    }

    public string Baslik => $"İrsaliye Fiyat Log ({Loglar.Count})";

    [RelayCommand]
    public async Task YukleAsync()
    {
        // A superseded call sees its token cancelled after its await and skips ReplaceAll, so
        // older results never overwrite newer ones.
        _yukleCts?.Cancel();
        _yukleCts = new CancellationTokenSource();
        var ct = _yukleCts.Token;

        Yukleniyor = true;
        Hata = null;
        try
        {
            // An empty filter, or digits beyond int range such as "99999999999", fails to parse
            // and sends null, meaning no sira filter.
            int? sira = int.TryParse(SiraFiltresi, System.Globalization.NumberStyles.Integer,
                System.Globalization.CultureInfo.InvariantCulture, out var okunan) ? okunan : null;
            var sonuc = await _api.GetIrsaliyeFiyatLogAsync(null, sira, 200, ct);
            ct.ThrowIfCancellationRequested();
            Loglar.ReplaceAll(sonuc);
            // Baslik derives from Loglar.Count, so it needs an explicit notification after the
            // list is replaced.
            OnPropertyChanged(nameof(Baslik));
        }
        catch when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            Hata = HataBildir.Mesaj(ex, nameof(YukleAsync));
        }
        finally
        {
            Yukleniyor = false;
        }
    }
}
