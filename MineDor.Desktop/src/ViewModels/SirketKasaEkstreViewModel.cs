/*
 * Two view models for a company cash ledger person. The first shows a person's account statement:
 * it loads the newest page of 50 rows and, on request, adds older pages in front of it. The second
 * creates a person card or edits an existing one. In the statement model, BaslatAsync stores the
 * person id that every later service call uses, so it must run before YukleAsync or DahaEskiAsync.
 * Both loading commands share the Yukleniyor flag, which refuses overlapping loads. Service
 * failures become the text in Hata rather than being rethrown.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Bir Şirket Kasası kişisinin hesap ekstresi. Son sayfa gelir; daha eski sayfalar listenin başına eklenir.
/// </summary>
public sealed partial class SirketKasaEkstreViewModel : ObservableObject
{
    private readonly ISirketKasaService _service;

    public ObservableCollection<SirketKasaEkstreSatir> Satirlar { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Baslik))]
    [NotifyPropertyChangedFor(nameof(OzetMetni))]
    [NotifyPropertyChangedFor(nameof(DahaEskiVar))]
    private SirketKasaEkstre _ekstre;

    public string Baslik => Ekstre.Personel?.Ad ?? "Kişi Ekstresi";

    public string OzetMetni =>
        $"Açılış {Ekstre.AcilisBakiyeMetni} · Borç {Ekstre.ToplamBorcMetni} · " +
        $"Alacak {Ekstre.ToplamAlacakMetni} · Kapanış {Ekstre.KapanisBakiyeMetni}";

    /// <summary>
    /// Combines the statement's own flag with Yukleniyor, so the older-page action stays
    /// unavailable while any load runs; Yukleniyor notifies this property for that reason.
    /// </summary>
    public bool DahaEskiVar => Ekstre.DahaEskiVar && !Yukleniyor;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DahaEskiVar))]
    private bool _yukleniyor;

    [ObservableProperty]
    private string? _hata;

    /// <summary>Her başarılı yüklemede bir artar.</summary>
    [ObservableProperty]
    private int _yuklemeNo;

    public SirketKasaEkstreViewModel(ISirketKasaService service)
    {
        _service = service;
        Satirlar = [];
        // Starts from an empty statement so that Baslik, OzetMetni and DahaEskiVar can read Ekstre
        // before the first load finishes.
        _ekstre = SirketKasaEkstre.Bos;
    }

    private const int SayfaBoyu = 50;
    private int _personelId;

    public async Task BaslatAsync(int personelId)
    {
        _personelId = personelId;
        await YukleAsync().ConfigureAwait(true);
    }

    [RelayCommand]
    public async Task YukleAsync(CancellationToken ct = default)
    {
        if (Yukleniyor)
        {
            return;
        }

        Yukleniyor = true;
        Hata = null;
        try
        {
            // Unlike DahaEskiAsync, no page number is passed here, and the true flag is set; this
            // is the call that returns the latest page.
            var son = await _service.EkstreAsync(_personelId, null, null, null, SayfaBoyu, true, ct)
                .ConfigureAwait(true);
            Ekstre = son;
            // Clearing and then re-adding drops any older pages added earlier, so after a reload
            // only the latest page is shown.
            Satirlar.Clear();
            foreach (var satir in son.Satirlar)
            {
                Satirlar.Add(satir);
            }

            // unchecked lets the counter wrap from int.MaxValue to int.MinValue instead of
            // throwing in a checked build.
            unchecked { YuklemeNo++; }
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            // Cancellation is swallowed by the filter above. Any other failure sets Hata, and the
            // previously shown rows stay in place.
            Hata = HataBildir.Mesaj(ex);
        }
        finally
        {
            // Runs on every path, including cancellation, so the reentry guard cannot stay set.
            Yukleniyor = false;
        }
    }

    /// <summary>
    /// Aynı kişinin bir önceki (daha eski) sayfası; satırları listenin başına eklenir.
    /// </summary>
    [RelayCommand]
    public async Task DahaEskiAsync(CancellationToken ct = default)
    {
        var mevcut = Ekstre;
        // Page 1 is the oldest page, so there is nothing earlier to fetch.
        if (Yukleniyor || mevcut.Sayfa <= 1)
        {
            return;
        }

        // For example, if Ekstre.Sayfa is 4, page 3 is requested.
        var hedefSayfa = mevcut.Sayfa - 1;
        Yukleniyor = true;
        try
        {
            var daha = await _service.EkstreAsync(_personelId, null, null, hedefSayfa, SayfaBoyu, null, ct)
                .ConfigureAwait(true);

            // Gelen sayfa hâlâ aynı görünüme aitse satırları listenin başına ekle.
            if (Ekstre.Sayfa == hedefSayfa + 1)
            {
                // Inserting each row at index i keeps the fetched rows in their own order ahead of
                // the shown ones. With fetched rows A and B and shown row C, the list becomes A,
                // B, C.
                for (var i = 0; i < daha.Satirlar.Count; i++)
                {
                    Satirlar.Insert(i, daha.Satirlar[i]);
                }
                // The stored statement takes the fetched page's number and fields but holds a
                // snapshot of every row shown, so the next call steps one page further back.
                Ekstre = daha with { Satirlar = [.. Satirlar] };
            }
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            Hata = HataBildir.Mesaj(ex);
        }
        finally
        {
            Yukleniyor = false;
        }
    }

    public async Task SatirSilAsync(SirketKasaEkstreSatir satir)
    {
        // Rows flagged KasaSatiri are refused with a message and are never sent to the service.
        if (satir.KasaSatiri)
        {
            Hata = "Kasa satırı kasa defterinden düzeltilir.";
            return;
        }

        Hata = null;
        try
        {
            await _service.PersonelHareketSilAsync(satir.Id).ConfigureAwait(true);
            // The reload fetches only the latest page, so any older pages that were added drop out
            // of view.
            await YukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            Hata = HataBildir.Mesaj(ex);
        }
    }
}

public sealed partial class SirketKasaPersonelFormViewModel : ObservableObject
{
    private readonly ISirketKasaService _service;

    public string Baslik => DuzenlemeMi ? "Kişi Kartını Düzelt" : "Yeni Kişi";
    /// <summary>
    /// Edit mode depends only on whether Baslat received an existing person.
    /// </summary>
    public bool DuzenlemeMi => _mevcut is not null;

    [ObservableProperty]
    private string _ad;

    [ObservableProperty]
    private bool _aktif;

    [ObservableProperty]
    private DateTimeOffset? _iseBaslama;

    [ObservableProperty]
    private string _notlar;

    [ObservableProperty]
    private bool _kaydediliyor;

    [ObservableProperty]
    private string? _hata;

    [ObservableProperty]
    private bool _kaydedildi;

    public string BakiyeMetni => _mevcut?.BakiyeMetni ?? "";

    public bool BakiyeVar => _mevcut is not null;

    public SirketKasaPersonelFormViewModel(ISirketKasaService service)
    {
        _service = service;
        _ad = "";
        _aktif = true;
        _notlar = "";
    }

    private SirketKasaPersonel? _mevcut;

    public void Baslat(SirketKasaPersonel? mevcut)
    {
        _mevcut = mevcut;
        if (mevcut is not null)
        {
            Ad = mevcut.Ad;
            Aktif = mevcut.Aktif;
            // If the stored date parses, it becomes midnight of that day with the local time zone
            // offset (the DateTime kind is Unspecified); otherwise the picker stays empty.
            IseBaslama = SirketKasaTarih.Coz(mevcut.IseBaslama) is { } gun
                ? new DateTimeOffset(gun.ToDateTime(TimeOnly.MinValue))
                : null;
            Notlar = mevcut.Notlar ?? "";
        }
        // These properties derive from the plain field _mevcut, so their change notifications must
        // be raised by hand.
        OnPropertyChanged(nameof(Baslik));
        OnPropertyChanged(nameof(DuzenlemeMi));
        OnPropertyChanged(nameof(BakiyeMetni));
        OnPropertyChanged(nameof(BakiyeVar));
    }

    [RelayCommand]
    private async Task KaydetAsync()
    {
        if (Kaydediliyor)
        {
            return;
        }

        Hata = null;
        // The name check runs before Kaydediliyor is set, so there is no flag to reset on this
        // path.
        if (string.IsNullOrWhiteSpace(Ad))
        {
            Hata = "Ad zorunlu.";
            return;
        }

        // The type is kept from the existing person, defaulting to "PERSONEL" when it is blank or
        // the person is new. The name and notes are trimmed, blank notes become null, and the date
        // is stored as the picked local date.
        var girdi = new SirketKasaPersonelGirdi(
            Ad.Trim(),
            string.IsNullOrWhiteSpace(_mevcut?.Tip) ? "PERSONEL" : _mevcut!.Tip,
            Aktif,
            IseBaslama is { } d ? SirketKasaTarih.Iso(DateOnly.FromDateTime(d.LocalDateTime.Date)) : null,
            string.IsNullOrWhiteSpace(Notlar) ? null : Notlar.Trim(),
            "NET");

        Kaydediliyor = true;
        try
        {
            if (_mevcut is { } mevcut)
            {
                await _service.PersonelDuzeltAsync(mevcut.Id, girdi).ConfigureAwait(true);
            }
            else
            {
                await _service.PersonelEkleAsync(girdi).ConfigureAwait(true);
            }
            // Set only after the add or update call succeeds.
            Kaydedildi = true;
        }
        catch (Exception ex)
        {
            Hata = HataBildir.Mesaj(ex);
        }
        finally
        {
            Kaydediliyor = false;
        }
    }
}
