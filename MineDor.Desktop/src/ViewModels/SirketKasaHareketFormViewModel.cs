/*
 * Drives the form for adding, correcting or deleting one company cash movement. BaslatAsync must
 * run first: it loads the definitions (categories, staff, current balance) and, when given an
 * existing movement, fills the fields from it and loads its change log. A non-null _mevcut
 * switches saving to correction and enables deletion. KaydetAsync checks the date and amounts,
 * builds the input record and calls the add or correct service method. KaydetAsync and SilAsync
 * report through Hata and Kaydedildi and hold Kaydediliyor true while the service call runs.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using MineDor.Core.Abstractions;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Core.Zaman;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Kasa hareket Form Ekranı — yeni hareket ya da mevcut hareketin düzeltmesi.
/// </summary>
public sealed partial class SirketKasaHareketFormViewModel(ISirketKasaService service) : ObservableObject
{
    private SirketKasaHareket? _mevcut;
    /// <summary>
    /// Stored date of the edited movement, passed to the date rule alongside the new date; stays
    /// null for a new movement.
    /// </summary>
    private DateOnly? _orijinalTarih;

    [ObservableProperty] private SirketKasaTanimlar tanimlar = SirketKasaTanimlar.Bos;
    [ObservableProperty] private DateTimeOffset tarih = DateTimeOffset.Now;
    [ObservableProperty] private string aciklama = string.Empty;
    [ObservableProperty] private string girenMetni = string.Empty;
    [ObservableProperty] private string cikanMetni = string.Empty;
    [ObservableProperty] private SirketKasaKategori? kategori;
    [ObservableProperty] private SirketKasaPersonelKisa? personel;
    [ObservableProperty] private bool nakitDisi;
    [ObservableProperty] private bool kaydediliyor;
    [ObservableProperty] private string? hata;
    [ObservableProperty] private bool kaydedildi;

    public bool DuzenlemeMi => _mevcut is not null;
    public string Baslik => DuzenlemeMi ? "Kasa Hareketini Düzelt" : "Yeni Kasa Hareketi";

    public async Task BaslatAsync(SirketKasaHareket? mevcut)
    {
        _mevcut = mevcut;
        try
        {
            // On failure the error is shown but setup goes on with Tanimlar left at its previous
            // value, so the category and staff lookups below may find nothing.
            Tanimlar = await service.TanimlarAsync().ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            Hata = HataBildir.Mesaj(ex, nameof(BaslatAsync));
        }

        if (mevcut is null)
        {
            // A new movement starts at today's date at midnight; Baslik, DuzenlemeMi and
            // OnizlemeMetni are raised by hand because _mevcut is a plain field and raises no
            // change itself.
            Tarih = new DateTimeOffset(TrZaman.Bugun().ToDateTime(TimeOnly.MinValue));
            OnPropertyChanged(nameof(Baslik));
            OnPropertyChanged(nameof(DuzenlemeMi));
            OnPropertyChanged(nameof(OnizlemeMetni));
            return;
        }

        _orijinalTarih = SirketKasaTarih.Coz(mevcut.Tarih);
        // If the stored date cannot be parsed, the picker falls back to today.
        Tarih = new DateTimeOffset((_orijinalTarih ?? TrZaman.Bugun()).ToDateTime(TimeOnly.MinValue));
        // Matched by id; an id absent from the definitions leaves the selection null.
        Kategori = Tanimlar.Kategoriler.FirstOrDefault(k => k.Id == mevcut.KategoriId);
        Aciklama = mevcut.Aciklama ?? string.Empty;
        GirenMetni = SirketKasaKurallari.TutarMetni(mevcut.Giren);
        CikanMetni = SirketKasaKurallari.TutarMetni(mevcut.Cikan);
        Personel = Tanimlar.Personeller.FirstOrDefault(p => p.Id == mevcut.PersonelId);
        NakitDisi = mevcut.NakitDisi;
        OnPropertyChanged(nameof(Baslik));
        OnPropertyChanged(nameof(DuzenlemeMi));
        OnPropertyChanged(nameof(OnizlemeMetni));

        // The log is loaded only when editing, after all fields are filled.
        await LogYukleAsync(mevcut.Id).ConfigureAwait(true);
    }

    public ObservableCollection<SirketKasaLog> Log { get; } = new();

    public bool LogVar => Log.Count > 0;

    private async Task LogYukleAsync(long id)
    {
        try
        {
            var liste = await service.HareketLogAsync(id).ConfigureAwait(true);
            // Clearing happens only after the fetch succeeds, so a failed fetch keeps the current
            // entries.
            Log.Clear();
            foreach (var l in liste) Log.Add(l);
            OnPropertyChanged(nameof(LogVar));
        }
        catch
        {
            // Geçmiş yüklenemezse form yine de açık kalır.
        }
    }

    [RelayCommand]
    private async Task KaydetAsync()
    {
        if (Kaydediliyor) return;
        Hata = null;

        // Only the calendar date of the local time is kept; the time of day is dropped.
        var tarih = DateOnly.FromDateTime(Tarih.LocalDateTime.Date);
        var tarihHatasi = SirketKasaKurallari.IsTarihiHatasi(tarih, _orijinalTarih, "Kasa tarihi");
        if (tarihHatasi is not null) { Hata = tarihHatasi; return; }

        var giren = SirketKasaKurallari.TutarCoz(GirenMetni);
        var cikan = SirketKasaKurallari.TutarCoz(CikanMetni);
        // Together these checks require that neither amount is negative and that exactly one is
        // positive: 100 in and 0 out passes, while 50 in and 50 out is rejected.
        if (giren < 0 || cikan < 0) { Hata = "Tutar negatif olamaz."; return; }
        if (giren > 0 && cikan > 0) { Hata = "Bir satır hem giren hem çıkan olamaz."; return; }
        if (giren == 0 && cikan == 0) { Hata = "Giren ya da çıkan tutar girin."; return; }

        var girdi = new SirketKasaHareketGirdi(
            SirketKasaTarih.Iso(tarih),
            Kategori?.Id,
            string.IsNullOrWhiteSpace(Aciklama) ? null : Aciklama.Trim(),
            giren,
            cikan,
            Personel?.Id,
            NakitDisi);

        Kaydediliyor = true;
        try
        {
            // Kaydedildi is set only after the service call returns without throwing.
            if (_mevcut is not null) await service.HareketDuzeltAsync(_mevcut.Id, girdi).ConfigureAwait(true);
            else await service.HareketEkleAsync(girdi).ConfigureAwait(true);
            Kaydedildi = true;
        }
        catch (Exception ex)
        {
            Hata = HataBildir.Mesaj(ex, nameof(KaydetAsync));
        }
        finally
        {
            Kaydediliyor = false;
        }
    }

    /// <summary>Diyaloğun taslak önizlemesi — kayıttan sonra çıkacak bakiye, henüz kayıt değiştirilmeden.</summary>
    public string OnizlemeMetni
    {
        get
        {
            // The edited movement's old effect is removed before the new one is added, so it is
            // not counted twice: with a balance of 1000, an old movement of 200 in and a new text
            // of 300 in, the preview shows 1000 − 200 + 300 = 1100.
            var duzenlenen = _mevcut is not null ? _mevcut.Giren - _mevcut.Cikan : 0m;
            var yeni = SirketKasaKurallari.TutarCoz(GirenMetni) - SirketKasaKurallari.TutarCoz(CikanMetni);
            return "Kayıttan sonra bakiye: " + TrBicim.Para(Tanimlar.GuncelBakiye - duzenlenen + yeni);
        }
    }

    /// <summary>
    /// Only the two amount texts refresh the preview; other field changes do not.
    /// </summary>
    partial void OnGirenMetniChanged(string value) => OnPropertyChanged(nameof(OnizlemeMetni));
    partial void OnCikanMetniChanged(string value) => OnPropertyChanged(nameof(OnizlemeMetni));

    public async Task SilAsync()
    {
        var mevcut = _mevcut;
        // Deletion applies only to an existing movement; with none loaded nothing happens.
        if (mevcut is null) return;

        Hata = null;
        Kaydediliyor = true;
        try
        {
            await service.HareketSilAsync(mevcut.Id).ConfigureAwait(true);
            Kaydedildi = true;
        }
        catch (Exception ex)
        {
            Hata = HataBildir.Mesaj(ex, nameof(SilAsync));
        }
        finally
        {
            Kaydediliyor = false;
        }
    }
}
