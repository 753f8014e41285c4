/*
 * Backs a form that adds a new person-linked company cash movement or corrects an existing one.
 * BaslatAsync must run first: it fixes the person, loads the allowed movement types from the
 * service, and either copies an existing row's values (keeping its id and original date) or
 * defaults to today and the first type. KaydetAsync then validates the entered text, builds an
 * input record and calls the correct or add service method depending on whether an id was kept.
 * The outcome is reported through Hata or Kaydedildi.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Core.Zaman;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Şirket kişi hareketi ekleme/düzeltme — kişi seçilir.</summary>
public sealed partial class SirketKasaPersonelHareketFormViewModel : ObservableObject
{
    private readonly ISirketKasaService _service;
    /// <summary>
    /// Null means add mode; only BaslatAsync sets it, when given an existing row, and both
    /// DuzenlemeMi and the service call chosen on save depend on it.
    /// </summary>
    private long? _mevcutId;
    /// <summary>
    /// Passed to the date rule check on save so an edited row is judged against its stored date;
    /// stays null in add mode.
    /// </summary>
    private DateOnly? _orijinalTarih;

    public SirketKasaPersonelHareketFormViewModel(ISirketKasaService service)
    {
        _service = service;
        PersonelAd = string.Empty;
        Tarih = DateTimeOffset.Now;
        Turler = Array.Empty<string>();
        Aciklama = string.Empty;
        BorcMetni = string.Empty;
        AlacakMetni = string.Empty;
    }

    /// <summary>Var olan bir hareket düzeltiliyor mu.</summary>
    public bool DuzenlemeMi => _mevcutId is not null;

    /// <summary>
    /// Computed from a plain field rather than an observable property, so BaslatAsync raises its
    /// change notification by hand.
    /// </summary>
    public string Baslik => DuzenlemeMi ? "Kişi Hareketini Düzelt" : "Yeni Kişi Hareketi";

    [ObservableProperty]
    public partial int PersonelId { get; set; }

    [ObservableProperty]
    public partial string PersonelAd { get; set; }

    [ObservableProperty]
    public partial DateTimeOffset Tarih { get; set; }

    [ObservableProperty]
    public partial IReadOnlyList<string> Turler { get; set; }

    [ObservableProperty]
    public partial string Tur { get; set; }

    [ObservableProperty]
    public partial string Aciklama { get; set; }

    [ObservableProperty]
    public partial string BorcMetni { get; set; }

    [ObservableProperty]
    public partial string AlacakMetni { get; set; }

    [ObservableProperty]
    public partial bool Kaydediliyor { get; set; }

    [ObservableProperty]
    public partial string? Hata { get; set; }

    [ObservableProperty]
    public partial bool Kaydedildi { get; set; }

    /// <summary>Düzelt: var olanı yükler; kişi seçilidir, değiştirilemez.</summary>
    public async Task BaslatAsync(
        int personelId, string personelAd, SirketKasaEkstreSatir? mevcut)
    {
        PersonelId = personelId;
        PersonelAd = personelAd;
        try
        {
            var tanimlar = await _service.TanimlarAsync();
            Turler = tanimlar.PersonelHareketTurleri;
        }
        catch (Exception ex)
        {
            // A failed type load does not stop setup: Turler stays empty, and in add mode Tur then
            // becomes null, so saving stops at "Tür seçin."
            Hata = HataBildir.Mesaj(ex);
        }
        if (mevcut is not null)
        {
            _mevcutId = mevcut.Id;
            _orijinalTarih = SirketKasaTarih.Coz(mevcut.Tarih);
            // If the stored date cannot be parsed, the picker falls back to today at midnight.
            Tarih = new DateTimeOffset((_orijinalTarih ?? TrZaman.Bugun()).ToDateTime(TimeOnly.MinValue));
            Tur = mevcut.Tur;
            Aciklama = mevcut.Aciklama ?? string.Empty;
            BorcMetni = SirketKasaKurallari.TutarMetni(mevcut.Borc);
            AlacakMetni = SirketKasaKurallari.TutarMetni(mevcut.Alacak);
        }
        else
        {
            Tarih = new DateTimeOffset(TrZaman.Bugun().ToDateTime(TimeOnly.MinValue));
            Tur = Turler.FirstOrDefault();
        }
        // Baslik and DuzenlemeMi both derive from _mevcutId, which raises no notifications itself.
        OnPropertyChanged(nameof(Baslik));
        OnPropertyChanged(nameof(DuzenlemeMi));
    }

    [RelayCommand]
    private async Task KaydetAsync()
    {
        // Ignores a second save while one is still running.
        if (Kaydediliyor)
        {
            return;
        }
        Hata = null;
        if (string.IsNullOrWhiteSpace(Tur))
        {
            Hata = "Tür seçin.";
            return;
        }
        // Keeps only the local calendar day of the picker value; time and offset are dropped.
        var tarih = DateOnly.FromDateTime(Tarih.LocalDateTime.Date);
        var tarihHata = SirketKasaKurallari.IsTarihiHatasi(tarih, _orijinalTarih, "İşlem tarihi");
        if (tarihHata is not null)
        {
            Hata = tarihHata;
            return;
        }
        var borc = SirketKasaKurallari.TutarCoz(BorcMetni);
        var alacak = SirketKasaKurallari.TutarCoz(AlacakMetni);
        if (borc < 0 || alacak < 0)
        {
            Hata = "Tutar negatif olamaz.";
            return;
        }
        // Both amounts may be zero only for types the rules mark as amount-less.
        if (borc == 0 && alacak == 0
            && !SirketKasaKurallari.TutarsizOlayTuruMu(Tur))
        {
            Hata = "Bu türde borç ya da alacak tutarı zorunlu.";
            return;
        }

        var girdi = new SirketKasaPersonelHareketGirdi(
            PersonelId,
            SirketKasaTarih.Iso(tarih),
            Tur.Trim(),
            string.IsNullOrWhiteSpace(Aciklama) ? null : Aciklama.Trim(),
            borc,
            alacak);

        // Set only after validation passes, so failed checks never show the busy state.
        Kaydediliyor = true;
        try
        {
            if (_mevcutId is { } id)
            {
                await _service.PersonelHareketDuzeltAsync(id, girdi);
            }
            else
            {
                await _service.PersonelHareketEkleAsync(girdi);
            }
            // Set only after the service call returns without throwing; any exception text goes to
            // Hata instead.
            Kaydedildi = true;
        }
        catch (Exception ex)
        {
            Hata = HataBildir.Mesaj(ex);
        }
        finally
        {
            // Reset in finally so the form can save again after a failure.
            Kaydediliyor = false;
        }
    }
}
