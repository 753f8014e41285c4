/*
 * Loads, edits and saves card commission rates for each bank across nine instalment columns. The
 * load command fetches rate records from the service and rebuilds the rows, and each row turns its
 * record into nine editable text cells. The save command checks every non-empty cell before
 * turning the rows back into records and sending them to the service. KomisyonHelpers formats
 * decimals into cell text and parses cell text back, accepting either a comma or a dot as the
 * decimal separator. Both commands clear the error and success messages when they start.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Ticari kart (banka×taksit) komisyon oranları (Geliştirici Modu).
/// </summary>
public sealed partial class KomisyonOranlariViewModel : ObservableObject
{
    private readonly IGelistiriciService _service;

    public KomisyonOranlariViewModel(IGelistiriciService service)
    {
        _service = service;
        Satirlar = new BulkObservableCollection<KomisyonSatirVM>();
    }

    public BulkObservableCollection<KomisyonSatirVM> Satirlar { get; }

    [ObservableProperty]
    public partial bool IsLoading { get; set; }

    [ObservableProperty]
    public partial bool Kaydediliyor { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HataVar))]
    public partial string? ErrorMessage { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BasariVar))]
    public partial string? BasariMesaji { get; set; }

    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);
    public bool BasariVar => !string.IsNullOrWhiteSpace(BasariMesaji);
    /// <summary>
    /// The view is not notified of this value automatically, so YukleAsync raises its change by
    /// hand before and after loading.
    /// </summary>
    public bool SatirlarBos => Satirlar.Count == 0 && !IsLoading && ErrorMessage is null;

    [RelayCommand]
    private async Task YukleAsync(CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        BasariMesaji = null;
        OnPropertyChanged(nameof(SatirlarBos));
        try
        {
            var liste = await _service.GetKomisyonOranlariAsync(ct).ConfigureAwait(true);
            // If the token was cancelled during the await, this throws, the cancellation catch
            // below swallows it, and the existing rows stay unchanged.
            ct.ThrowIfCancellationRequested();
            Satirlar.ReplaceAll(liste.Select(o => new KomisyonSatirVM(o)));
        }
        catch (Exception) when (ct.IsCancellationRequested) { /* teardown */ }
        catch (Exception ex)
        {
            // When a reload fails while rows are already shown, the old rows stay and no error is
            // set; the message appears only when the table would otherwise be empty.
            if (Satirlar.Count == 0)
                ErrorMessage = "Oranlar yüklenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
            OnPropertyChanged(nameof(SatirlarBos));
        }
    }

    [RelayCommand]
    private async Task KaydetAsync(CancellationToken ct = default)
    {
        // This ignores a second save request while one is still in flight.
        if (Kaydediliyor) return;
        ErrorMessage = null;
        BasariMesaji = null;

        // Hücre doğrulama: boş hücre atlanır; geçersiz/aralık dışı → kullanıcıya belirt.
        foreach (var satir in Satirlar)
        {
            for (int i = 0; i < satir.Hucreler.Count; i++)
            {
                var ham = (satir.Hucreler[i].Deger ?? string.Empty).Trim();
                if (ham.Length == 0) continue;
                var d = KomisyonHelpers.ParseOran(ham);
                // For example, "12,5" parses to 12.5 and passes, "150" is out of range, and "abc"
                // parses to null; each failure returns before Kaydediliyor is set, so the service
                // is not called.
                if (d is null or < 0m or > 100m)
                {
                    ErrorMessage = $"{satir.BankaAd}: {i + 1}. taksit oranı geçersiz (\"{ham}\"). 0–100 arası olmalı.";
                    return;
                }
            }
        }
        // The cells are parsed again here, and empty cells become null rates in the record.
        var domain = Satirlar.Select(s => s.ToDomain()).ToList();
        Kaydediliyor = true;
        try
        {
            await _service.KaydetKomisyonOranlariAsync(domain, ct).ConfigureAwait(true);
            BasariMesaji = "Komisyon oranları kaydedildi.";
        }
        catch (Exception) when (ct.IsCancellationRequested) { /* teardown */ }
        catch (Exception ex)
        {
            ErrorMessage = "Kaydedilemedi: " + HataBildir.Mesaj(ex);
        }
        finally { Kaydediliyor = false; }
    }
}

public sealed class KomisyonSatirVM
{
    public KomisyonSatirVM(MineDor.Core.Models.KomisyonOrani o)
    {
        BankaKod = o.BankaKod;
        BankaAd = o.BankaAd;
        Sira = o.Sira;
        // There are always nine cells: missing rates become empty cells, and any rates past the
        // ninth are not shown, so they are also left out of the save.
        for (int i = 0; i < 9; i++)
        {
            var d = i < o.Oranlar.Count ? o.Oranlar[i] : null;
            Hucreler.Add(new KomisyonHucreVM(taksit: i + 1, deger: KomisyonHelpers.OranStr(d)));
        }
    }

    public string BankaKod { get; }
    public string BankaAd { get; }
    public int Sira { get; }
    public ObservableCollection<KomisyonHucreVM> Hucreler { get; } = new();
    public MineDor.Core.Models.KomisyonOrani ToDomain() => new(
        BankaKod, BankaAd, Hucreler.Select(h => KomisyonHelpers.ParseOran(h.Deger)).ToList(), Sira);
}

public sealed partial class KomisyonHucreVM : ObservableObject
{
    public KomisyonHucreVM(int taksit, string deger)
    {
        Taksit = taksit;
        // Instalment 1 gets the label "Tek çekim"; for example, 3 gets "3 taksit".
        Baslik = taksit <= 1 ? "Tek çekim" : $"{taksit} taksit";
        Deger = deger;
    }

    public int Taksit { get; }
    public string Baslik { get; }
    [ObservableProperty] public partial string Deger { get; set; }
}

internal static class KomisyonHelpers
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");
    /// <summary>
    /// Whole values use no separator, so 5.00 becomes "5"; fractional values use the Turkish comma
    /// with up to two decimals, so 12.5 becomes "12,5".
    /// </summary>
    public static string OranStr(decimal? o) =>
        !o.HasValue ? string.Empty : (o.Value == Math.Truncate(o.Value)
            ? ((long)o.Value).ToString(CultureInfo.InvariantCulture)
            : o.Value.ToString("0.##", Tr));
    public static decimal? ParseOran(string? s)
    {
        // Commas are turned into dots so that the invariant parse accepts both forms; for example,
        // "12,5" becomes "12.5" and then 12.5.
        var t = (s ?? string.Empty).Trim().Replace(',', '.');
        if (t.Length == 0) return null;
        return decimal.TryParse(t, NumberStyles.Any, CultureInfo.InvariantCulture, out var d) ? d : null;
    }
}
