/*
 * Immutable display records for a view: one row record per entry, and NabizSurumGoruntu, whose
 * values are fixed at construction except Acik, the only property here that raises change
 * notifications.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;

namespace MineDor.Desktop.ViewModels;

public sealed record NabizSurumKullaniciGoruntu(
    string AdSoyad,
    string CagriText,
    string SaatText);

public sealed partial class NabizSurumGoruntu : ObservableObject
{
    public NabizSurumGoruntu(
        string surum,
        string kullaniciText,
        string saatText,
        bool isDebug,
        IReadOnlyList<NabizSurumKullaniciGoruntu> kullanicilar,
        bool acik)
    {
        Surum = surum;
        KullaniciText = kullaniciText;
        SaatText = saatText;
        IsDebug = isDebug;
        Kullanicilar = kullanicilar;
        Acik = acik;
    }

    public string Surum { get; }
    public string KullaniciText { get; }
    public string SaatText { get; }
    public bool IsDebug { get; }
    public IReadOnlyList<NabizSurumKullaniciGoruntu> Kullanicilar { get; }
    /// <summary>
    /// Recomputed from the list count on every read; the Kullanicilar reference is set only once,
    /// so this needs no change notification.
    /// </summary>
    public bool KullanicilarVar => Kullanicilar.Count > 0;

    [ObservableProperty]
    public partial bool Acik { get; set; }
}
