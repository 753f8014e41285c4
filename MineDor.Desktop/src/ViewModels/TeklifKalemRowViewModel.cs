/*
 * Wraps one TeklifSatir for display. It holds the name of the StokFiyatListe entry matching its
 * BirimFiyat, and a list of earlier prices with a status text shown when that list is empty.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

public sealed partial class TeklifKalemRowViewModel : ObservableObject
{
    public TeklifKalemRowViewModel(TeklifSatir satir)
    {
        Satir = satir;
        OncekiFiyatlar = new BulkObservableCollection<OncekiFiyatDto>();
    }

    public TeklifSatir Satir { get; }

    [ObservableProperty]
    public partial string ListeAdi { get; set; } = string.Empty;

    /// <summary>
    /// Eslesen is given the row's BirimFiyat, and when it returns null the name becomes empty.
    /// </summary>
    public void ListeleriAyarla(IReadOnlyList<StokFiyatListe> listeler) =>
        ListeAdi = StokFiyatListe.Eslesen(listeler, Satir.BirimFiyat)?.GosterimAdi ?? string.Empty;

    public BulkObservableCollection<OncekiFiyatDto> OncekiFiyatlar { get; }

    public bool OncekiFiyatVar => OncekiFiyatlar.Count > 0;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(OncekiFiyatDurumVar))]
    public partial string OncekiFiyatDurum { get; set; } = string.Empty;

    public bool OncekiFiyatDurumVar => !string.IsNullOrEmpty(OncekiFiyatDurum);

    public bool OncekiFiyatIstendi { get; set; }

    public void OncekiFiyatlariAyarla(IReadOnlyList<OncekiFiyatDto> liste)
    {
        OncekiFiyatlar.ReplaceAll(liste);
        OncekiFiyatDurum = liste.Count == 0 ? "Bu cariye son 6 ayda bu stoktan çıkış yok."
                                            : string.Empty;
        // OncekiFiyatVar is computed from the collection and has no generated notification, so it
        // is raised by hand after ReplaceAll.
        OnPropertyChanged(nameof(OncekiFiyatVar));
    }
}
