/*
 * Same shape as NabizSurumGoruntu, but keyed by Gun: NabizGunlukGoruntu holds display strings and
 * a list of NabizGunlukKullaniciGoruntu rows, all set once in the constructor, while Acik is a
 * generated observable property whose changes notify bound views.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;

namespace MineDor.Desktop.ViewModels;

public sealed record NabizGunlukKullaniciGoruntu(
    string AdSoyad,
    string CagriText,
    string SaatText);

public sealed partial class NabizGunlukGoruntu : ObservableObject
{
    public NabizGunlukGoruntu(
        string gun,
        string gunEtiket,
        string aktifText,
        string cagriText,
        IReadOnlyList<NabizGunlukKullaniciGoruntu> kullanicilar,
        bool acik)
    {
        Gun = gun;
        GunEtiket = gunEtiket;
        AktifText = aktifText;
        CagriText = cagriText;
        Kullanicilar = kullanicilar;
        // This goes through the generated setter, so when acik is true it raises PropertyChanged
        // here, because the field starts false.
        Acik = acik;
    }

    public string Gun { get; }
    public string GunEtiket { get; }
    public string AktifText { get; }
    public string CagriText { get; }
    public IReadOnlyList<NabizGunlukKullaniciGoruntu> Kullanicilar { get; }
    public bool KullanicilarVar => Kullanicilar.Count > 0;

    [ObservableProperty]
    public partial bool Acik { get; set; }
}
