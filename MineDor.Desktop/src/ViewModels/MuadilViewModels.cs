/*
 * View models for a screen that lists muadil groups and suggestions. MuadilListeViewModel loads
 * both lists from IGelistiriciService into two bulk collections and wraps each item in a row type.
 * Its commands delete a group, approve a suggestion as a new group, or reject a suggestion. Each
 * suggestion row holds selectable member rows, and toggling a member's Secili bubbles up to
 * recompute the count, button text and enablement. Every command clears its messages first and
 * ends with NotifyListeChange, because the list titles and empty flags are computed from
 * collection counts and IsLoading and raise no notifications of their own.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Muadil grupları ve önerileri — listeleme, grup silme, öneri onaylama/reddetme.
/// </summary>
public sealed partial class MuadilListeViewModel : ObservableObject
{
    /// <summary>
    /// Shared by every command; it is stored as given and not checked for null.
    /// </summary>
    private readonly IGelistiriciService _service;

    public MuadilListeViewModel(IGelistiriciService service)
    {
        _service = service;
        Gruplar   = new BulkObservableCollection<MuadilGrupGoruntu>();
        Oneriler  = new BulkObservableCollection<MuadilOneriGoruntu>();
    }

    public BulkObservableCollection<MuadilGrupGoruntu> Gruplar { get; }
    public BulkObservableCollection<MuadilOneriGoruntu> Oneriler { get; }

    [ObservableProperty] public partial bool IsLoading { get; set; }
    [ObservableProperty] private string? _errorMessage;
    [ObservableProperty] private string? _statusMessage;
    [ObservableProperty] public partial int Sekme { get; set; }

    /// <summary>
    /// This computed flag has no notification of its own, so OnErrorMessageChanged raises it.
    /// Without that hook, a bound error banner would stay stale.
    /// </summary>
    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);
    public bool DurumMesajiVar => !string.IsNullOrWhiteSpace(StatusMessage);

    partial void OnErrorMessageChanged(string? value) => OnPropertyChanged(nameof(HataVar));
    partial void OnStatusMessageChanged(string? value) => OnPropertyChanged(nameof(DurumMesajiVar));

    /// <summary>Her iki sekme aynı anda yüklenir.</summary>
    [RelayCommand]
    private async Task YukleAsync(CancellationToken ct = default)
    {
        // While IsLoading is true, GruplarBos and OnerilerBos stay false, so the empty placeholder
        // is not shown mid-load.
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            // Both calls start before anything is awaited, so they run concurrently. If either
            // faults, WhenAll throws and neither collection is replaced.
            var gruplarTask  = _service.GetMuadilGruplarAsync(ct);
            var onerilerTask = _service.GetMuadilOnerilerAsync(true, ct);
            // ConfigureAwait(true) resumes on the captured context, so the collection updates
            // below run where the UI bindings expect them.
            await Task.WhenAll(gruplarTask, onerilerTask).ConfigureAwait(true);

            // Cancellation that arrives after both calls finished still discards their results.
            // The filtered catch then swallows it, leaving the old rows and no error message.
            ct.ThrowIfCancellationRequested();
            // Reading Result does not block here, because WhenAll has already completed both
            // tasks.
            Gruplar.ReplaceAll(gruplarTask.Result.Select(g => new MuadilGrupGoruntu(g)));
            Oneriler.ReplaceAll(onerilerTask.Result.Select(o => new MuadilOneriGoruntu(o)));
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            ErrorMessage = "Muadil verisi yüklenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            // IsLoading is reset before NotifyListeChange so the empty flags are evaluated with
            // loading finished.
            IsLoading = false;
            NotifyListeChange();
        }
    }

    /// <summary>Sadece grupları yeniler — öneri onayı sonrası liste tam yüklenmeden.</summary>
    private async Task GruplariYenileAsync(CancellationToken ct = default)
    {
        try
        {
            // Runs with no cancellation token when called after an approval. A failure is
            // swallowed so the rows already shown stay in place.
            var gruplar = await _service.GetMuadilGruplarAsync(ct).ConfigureAwait(true);
            Gruplar.ReplaceAll(gruplar.Select(g => new MuadilGrupGoruntu(g)));
        }
        catch
        {
            // Sessiz — mevcut satırlar korunur.
        }
        finally
        {
            NotifyListeChange();
        }
    }

    [RelayCommand]
    private async Task SilGrupAsync(MuadilGrupGoruntu? grup)
    {
        if (grup is null) return;
        StatusMessage = null;
        ErrorMessage = null;
        try
        {
            await _service.DeleteMuadilGrupAsync(grup.GrupId).ConfigureAwait(true);
            // The row is removed only after the service call succeeds. On failure it stays in the
            // list with an error message.
            Gruplar.Remove(grup);
            StatusMessage = $"'{grup.GrupAd}' silindi.";
        }
        catch (Exception ex)
        {
            ErrorMessage = "Silinemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            NotifyListeChange();
        }
    }

    [RelayCommand]
    private async Task OneriOnaylaAsync(MuadilOneriGoruntu? oneri)
    {
        // Repeats the OlusturEnabled rule: at least two members selected, a non-blank name and no
        // request in flight. This blocks a double submit even if the command is invoked directly.
        if (oneri is null || !oneri.OlusturEnabled) return;
        StatusMessage = null;
        ErrorMessage = null;
        // Disables the row's button during the call. It is reset only on failure, because on
        // success the row is removed.
        oneri.Isleniyor = true;
        // The trimmed name is used both for the request and for the status message.
        var ad = oneri.GrupAd.Trim();
        try
        {
            await _service.UpsertMuadilGrupAsync(null, ad, null, null, oneri.SeciliKodlar()).ConfigureAwait(true);
            Oneriler.Remove(oneri);
            StatusMessage = $"'{ad}' oluşturuldu.";
            // Only groups are reloaded, so the new group appears while the other suggestions keep
            // their local edits.
            await GruplariYenileAsync().ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            oneri.Isleniyor = false;
            ErrorMessage = "Grup oluşturulamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            NotifyListeChange();
        }
    }

    [RelayCommand]
    private async Task OneriReddetAsync(MuadilOneriGoruntu? oneri)
    {
        if (oneri is null) return;
        StatusMessage = null;
        ErrorMessage = null;
        oneri.Isleniyor = true;
        try
        {
            // The suggestion is identified to the service only by its Anahtar.
            await _service.ReddetMuadilOneriAsync(oneri.Anahtar).ConfigureAwait(true);
            Oneriler.Remove(oneri);
            StatusMessage = "Öneri kaldırıldı.";
        }
        catch (Exception ex)
        {
            oneri.Isleniyor = false;
            ErrorMessage = "Öneri reddedilemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            NotifyListeChange();
        }
    }

    private void NotifyListeChange()
    {
        OnPropertyChanged(nameof(GruplarBaslik));
        OnPropertyChanged(nameof(OnerilerBaslik));
        OnPropertyChanged(nameof(GruplarBos));
        OnPropertyChanged(nameof(OnerilerBos));
    }

    /// <summary>
    /// Title text embeds the live count. For example, three groups give "Gruplar (3)".
    /// </summary>
    public string GruplarBaslik => $"Gruplar ({Gruplar.Count})";
    public string OnerilerBaslik => $"Öneriler ({Oneriler.Count})";
    public bool GruplarBos => Gruplar.Count == 0 && !IsLoading;
    public bool OnerilerBos => Oneriler.Count == 0 && !IsLoading;
}

/// <summary>Grup listesindeki bir satır.</summary>
public sealed record MuadilGrupGoruntu(int GrupId, string GrupAd, string BilgiText, bool BirimTutarsiz)
{
    /// <summary>
    /// BilgiText example: KalemSayisi 3 with Birim "kg" gives "3 ürün · kg", while a blank Birim
    /// gives "3 ürün". BirimTutarsiz is true when items carry more than one unit ignoring case, so
    /// "KG" and "kg" count as one unit.
    /// </summary>
    public MuadilGrupGoruntu(MuadilGrup g) : this(
        g.GrupId,
        g.GrupAd,
        $"{g.KalemSayisi} ürün" + (string.IsNullOrWhiteSpace(g.Birim) ? "" : " · " + g.Birim),
        g.Kalemler.Select(k => k.Birim).Distinct(StringComparer.OrdinalIgnoreCase).Count() > 1)
    { }
}

/// <summary>Öneri altındaki seçilebilir üye satırı.</summary>
public sealed partial class MuadilUyeSecim : ObservableObject
{
    public string StoKod { get; }
    public string StoIsim { get; }
    public string Birim { get; }
    public string BilgiText => StoKod + " · " + Birim;

    [ObservableProperty] public partial bool Secili { get; set; }

    public MuadilUyeSecim(string stoKod, string stoIsim, string birim, bool secili)
    {
        StoKod = stoKod;
        StoIsim = stoIsim;
        Birim = birim;
        Secili = secili;
    }
}

/// <summary>
/// Öneri satırı — kullanıcı ad verip tüm/bazı üyeleri seçerek onaylayabilir.
/// </summary>
public sealed partial class MuadilOneriGoruntu : ObservableObject
{
    public string Anahtar { get; }
    public string Baslik { get; }
    public string BilgiText { get; }
    public bool BirimTutarsiz { get; }

    [ObservableProperty] public partial string GrupAd { get; set; }
    [ObservableProperty] public partial bool Isleniyor { get; set; }

    public ObservableCollection<MuadilUyeSecim> Uyeler { get; } = new();

    /// <summary>
    /// Recounted on every read, so it is only as fresh as the notifications raised in NotifySecim.
    /// </summary>
    public int SeciliSayi => Uyeler.Count(u => u.Secili);

    public bool OlusturEnabled => SeciliSayi >= 2 && !string.IsNullOrWhiteSpace(GrupAd) && !Isleniyor;

    public string OlusturText => $"Grup Oluştur ({SeciliSayi})";

    public MuadilOneriGoruntu(MuadilOneri o)
    {
        Anahtar = o.Anahtar;
        Baslik = o.Baslik;
        BirimTutarsiz = o.BirimTutarsiz;
        GrupAd = o.Baslik;
        // The unit shown falls back from BirimOrnek to the first member's unit, then to empty.
        var birim = o.BirimOrnek ?? o.Uyeler.FirstOrDefault()?.Birim ?? "";
        BilgiText = $"{o.KodSayisi} ürün" + (string.IsNullOrWhiteSpace(birim) ? "" : " · " + birim);

        // The dominant unit is the most frequent member unit, with grouping done case-sensitively.
        // For units kg, kg, adet it is kg. On a tie, the stable ordering keeps the group that
        // appears first. When the units are consistent it is null and every member starts
        // selected.
        var baskinBirim = o.BirimTutarsiz
            ? o.Uyeler.GroupBy(u => u.Birim).OrderByDescending(g => g.Count()).FirstOrDefault()?.Key
            : null;
        foreach (var u in o.Uyeler)
        {
            // The comparison ignores case, unlike the grouping above. With dominant unit kg, an
            // adet member starts unselected.
            var varsayilanSecili = baskinBirim is null
                || string.Equals(u.Birim, baskinBirim, StringComparison.OrdinalIgnoreCase);
            var satir = new MuadilUyeSecim(u.StoKod, u.StoIsim, u.Birim, varsayilanSecili);
            // Each member's Secili change refreshes the parent's count, button text and
            // enablement.
            satir.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(MuadilUyeSecim.Secili)) NotifySecim();
            };
            Uyeler.Add(satir);
        }
    }

    private void NotifySecim()
    {
        OnPropertyChanged(nameof(SeciliSayi));
        OnPropertyChanged(nameof(OlusturEnabled));
        OnPropertyChanged(nameof(OlusturText));
    }

    /// <summary>
    /// The name and the processing state both feed OlusturEnabled, so each change re-raises it.
    /// </summary>
    partial void OnGrupAdChanged(string value) => OnPropertyChanged(nameof(OlusturEnabled));
    partial void OnIsleniyorChanged(bool value) => OnPropertyChanged(nameof(OlusturEnabled));

    /// <summary>Seçili üye kodları — gruba ekleme isteği için.</summary>
    public List<string> SeciliKodlar() =>
        Uyeler.Where(u => u.Secili).Select(u => u.StoKod).ToList();
}
