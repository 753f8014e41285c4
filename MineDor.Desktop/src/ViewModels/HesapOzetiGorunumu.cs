using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// Cari hesap özeti görünümü: hareket gruplarından özet satırları ve tarih filtresi.
public sealed partial class HesapOzetiGorunumu : ObservableObject
{
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KapaliIpucuGorunur))]
    private bool acik;

    [ObservableProperty] private DateOnly? filtreGunu;

    /// Tek hesap noktası (Ozet) + ince okuyucular.
    public CariHesapOzeti? Ozet { get; private set; }   // hesap yokken null
    public bool Gorunur => Ozet is not null;

    public HesapOzetiSatiri FaturaSatiri => Ozet is { } o ? HesapOzetiMetinleri.Faturalar(o) : BosFatura;
    public HesapOzetiSatiri OdemeSatiri => Ozet is { } o ? HesapOzetiMetinleri.Odemeler(o) : BosOdeme;

    public IReadOnlyList<HesapOzetiSatiri> EkSatirlar => Ozet is { } o ? HesapOzetiMetinleri.EkSatirlar(o) : System.Array.Empty<HesapOzetiSatiri>();

    public bool EkSatirVar => EkSatirlar.Count > 0;
    public string KesintiMetni => Ozet is { } o ? HesapOzetiMetinleri.KesintiNotu(o) ?? string.Empty : string.Empty;
    public bool KesintiVar => KesintiMetni.Length > 0;

    /// Tarih filtresi seçili mi.
    public bool FiltreAktif => FiltreGunu is not null;

    public string KapaliIpucu => HesapOzetiMetinleri.FiltreIpucu(FiltreGunu) ?? string.Empty;
    public bool KapaliIpucuGorunur => !Acik && FiltreAktif;

    /// Tüm durum sıfırlanır (hesap verisi de).
    public void Sifirla()
    {
        // The groups, truncation flag and balance are cleared before Yeniden so the recalculated
        // summary reflects no account data.
        _gruplar = System.Array.Empty<HareketGrubu>();
        _kesildi = false;
        _guncelBakiye = null;
        Acik = false;
        // Setting FiltreGunu to null already triggers Yeniden when it changes, and the explicit
        // call that follows runs it again in any case.
        FiltreGunu = null;
        Yeniden();
    }

    /// Hareketler bir kez gruplanıp saklanır; filtre değişimi yalnız özeti yeniden hesaplar.
    public void Guncelle(IReadOnlyList<CariHareket> kronolojik, bool kesildi, decimal? guncelBakiye)
    {
        // Grouping is done only here, so a filter change reuses _gruplar instead of regrouping the
        // movements.
        _gruplar = HareketGrubu.Hesapla(kronolojik);
        _kesildi = kesildi;
        _guncelBakiye = guncelBakiye;
        Yeniden();
    }

    [RelayCommand]
    private void FiltreTemizle() => FiltreGunu = null;

    /// Filtre değişince özet yeniden hesaplanır.
    partial void OnFiltreGunuChanged(DateOnly? value) => Yeniden();

    /// Özet yeniden hesaplanır ve ondan türeyen tüm özellikler bildirilir.
    private void Yeniden()
    {
        // Ozet may come back null, and every reader falls back to the empty rows or an empty text
        // in that case.
        Ozet = CariHesapOzeti.Hesapla(_gruplar, _kesildi, _guncelBakiye, FiltreGunu);
        OnPropertyChanged(nameof(Ozet));
        OnPropertyChanged(nameof(Gorunur));
        OnPropertyChanged(nameof(FaturaSatiri));
        OnPropertyChanged(nameof(OdemeSatiri));
        OnPropertyChanged(nameof(EkSatirlar));
        OnPropertyChanged(nameof(EkSatirVar));
        OnPropertyChanged(nameof(KesintiMetni));
        OnPropertyChanged(nameof(KesintiVar));
        // FiltreAktif is raised here because KapaliIpucuGorunur depends on it.
        OnPropertyChanged(nameof(FiltreAktif));
        OnPropertyChanged(nameof(KapaliIpucu));
        OnPropertyChanged(nameof(KapaliIpucuGorunur));
    }

    private IReadOnlyList<HareketGrubu> _gruplar = System.Array.Empty<HareketGrubu>();
    private bool _kesildi;
    private decimal? _guncelBakiye;
    /// Özet yokken gösterilen boş satırlar.
    private static readonly HesapOzetiSatiri BosFatura = new("Faturalar", string.Empty, BakiyeDurumu.Borclu, string.Empty);
    private static readonly HesapOzetiSatiri BosOdeme = new("Ödemeler", string.Empty, BakiyeDurumu.Borclu, string.Empty);
}
