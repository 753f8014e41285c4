/*
 * Holds the state of a form that sends one notification to a chosen target through
 * IGelistiriciService and shows the returned summary and per-device results. Editing Baslik, Mesaj
 * or Hedef clears any earlier result and error, so stale output is not left beside new input.
 * GonderAsync is the one send path, and Gonderiliyor stays set while it runs, which also turns
 * Gonderilebilir off.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Bildirim gönderme ekranı durumu: hedef, başlık, mesaj, gönder + sonuç.
/// </summary>
public sealed partial class BildirimGonderViewModel : ObservableObject
{
    private readonly IGelistiriciService _service;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(Gonderilebilir))]
    public partial string Baslik { get; set; } = "";

    [ObservableProperty, NotifyPropertyChangedFor(nameof(Gonderilebilir))]
    public partial string Mesaj { get; set; } = "";

    [ObservableProperty, NotifyPropertyChangedFor(nameof(HedefAciklama))]
    public partial BildirimHedefi Hedef { get; set; } = BildirimHedefi.QuabeReltis;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(Gonderilebilir))]
    public partial bool Gonderiliyor { get; set; }

    [ObservableProperty, NotifyPropertyChangedFor(nameof(HataVar))]
    public partial string? ErrorMessage { get; set; }

    [ObservableProperty, NotifyPropertyChangedFor(nameof(SonucVar), nameof(CihazListesiVar))]
    public partial TopluBildirimSonucu? Sonuc { get; set; }

    /// <summary>
    /// Filled from Sonuc.Cihazlar after a send; changes to its Count raise nothing on this object,
    /// so each place that changes it raises CihazListesiVar by hand.
    /// </summary>
    public ObservableCollection<TopluBildirimCihazSonucu> Cihazlar { get; } = [];

    /// <summary>
    /// False during a send or when either text is empty or whitespace, e.g. Baslik "  " gives
    /// false; re-raised whenever Baslik, Mesaj or Gonderiliyor changes.
    /// </summary>
    public bool Gonderilebilir => !Gonderiliyor && !string.IsNullOrWhiteSpace(Baslik) && !string.IsNullOrWhiteSpace(Mesaj);

    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);
    public bool SonucVar => Sonuc is not null;
    public bool CihazListesiVar => Cihazlar.Count > 0;
    public IReadOnlyList<BildirimHedefi> Hedefler => BildirimHedefi.Tumu;
    public string HedefAciklama => Hedef.Aciklama;

    public BildirimGonderViewModel(IGelistiriciService service)
    {
        _service = service;
    }

    private void SonucuTemizle()
    {
        if (Sonuc is not null)
            Sonuc = null;
        // The Count check skips a needless Clear and CihazListesiVar notification when the list is
        // already empty.
        if (Cihazlar.Count > 0)
        {
            Cihazlar.Clear();
            OnPropertyChanged(nameof(CihazListesiVar));
        }
        if (ErrorMessage is not null)
            ErrorMessage = null;
    }

    partial void OnBaslikChanged(string value) => SonucuTemizle();
    partial void OnMesajChanged(string value) => SonucuTemizle();
    partial void OnHedefChanged(BildirimHedefi value) => SonucuTemizle();

    [RelayCommand]
    public async Task GonderAsync(CancellationToken ct = default)
    {
        // Also guards direct calls made during a send or with blank text.
        if (!Gonderilebilir)
            return;

        Gonderiliyor = true;
        ErrorMessage = null;
        Sonuc = null;
        Cihazlar.Clear();
        OnPropertyChanged(nameof(CihazListesiVar));
        try
        {
            var sonuc = await _service.BildirimGonderAsync(Baslik, Mesaj, Hedef.SunucuDegeri, ct).ConfigureAwait(true);
            Sonuc = sonuc;
            foreach (var cihaz in sonuc.Cihazlar)
            {
                Cihazlar.Add(cihaz);
            }
            OnPropertyChanged(nameof(CihazListesiVar));
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // İptal: hata gösterme, sessiz çık.
        }
        catch (Exception ex)
        {
            // Sonuc stays null and the list stays empty from the reset above, so only the error is
            // shown.
            ErrorMessage = Services.HataBildir.Mesaj(ex, nameof(GonderAsync));
        }
        finally
        {
            Gonderiliyor = false;
        }
    }

    /// <summary>Sunucu değeri → hedefler listesindeki nesne.</summary>
    public void HedefSec(string sunucuDegeri)
    {
        // Unknown server values are ignored and leave Hedef unchanged; a different match goes
        // through the Hedef setter, which clears the shown result.
        var hedef = BildirimHedefi.Tumu.FirstOrDefault(h => h.SunucuDegeri == sunucuDegeri);
        if (hedef is not null)
            Hedef = hedef;
    }
}
