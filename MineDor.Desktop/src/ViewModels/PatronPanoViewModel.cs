/*
 * View model for the Patron dashboard. It loads a PatronPano through IPatronRepository for the
 * selected company, where null means consolidated, and splits the items from PatronPanoKurallari
 * into stamp text, missing-total text and card views. It also publishes the company list to
 * PatronFirmaBellegi. Loading goes through the base class's YukleAsync and VeriyiCekAsync
 * overrides, and AlanlariYansit raises notifications for the derived properties.
 * OdemelerErisiminiSorAsync separately queries the optional payment-plan repository, and that
 * result decides where the payments card is placed.
 */
using System.Collections.ObjectModel;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.Services;
using Microsoft.Extensions.DependencyInjection;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Patron Ekranı: seçili firma ya da konsolide kapsam için pano kartları, damga ve eksik toplam.
/// </summary>
public sealed class PatronPanoViewModel : PatronEkranTabani
{
    private readonly IPatronRepository _repository;
    private readonly PatronOzellikleri _ozellikler;
    /// <summary>
    /// Optional. When it is null, payment access is never queried and stays false.
    /// </summary>
    private readonly IOdemePlaniRepository? _odemePlani;
    private PatronPano? _pano;
    private bool _odemelerErisimi;

    public PatronPanoViewModel(IPatronRepository repository, PatronOzellikleri ozellikler, IOdemePlaniRepository? odemePlani = null)
    {
        ArgumentNullException.ThrowIfNull(ozellikler);
        _repository = repository;
        _ozellikler = ozellikler;
        _odemePlani = odemePlani;
    }

    /// <summary>
    /// Set only from PatronModulDurumu.KapaliIsaretle when a load fails with a module-closed error.
    /// </summary>
    public bool ModulKapaliBildirildi { get; private set; }

    /// <summary>Seçili firma (ham kimlik); null = konsolide.</summary>
    public string? Firma { get; private set; }

    public ObservableCollection<PatronPanelGorunumu> Kartlar { get; } = new();

    public IReadOnlyList<PatronFirma> Firmalar { get; private set; } = Array.Empty<PatronFirma>();

    public PatronOzellikleri Ozellikler => _ozellikler;
    public override bool VeriVar => _pano is not null;
    public string Baslik => "Patron Ekranı";
    public string? AltBaslik => PatronBicim.FirmaSecimiEtiketi(Firma, Firmalar);
    public bool AltBaslikGorunur => !string.IsNullOrWhiteSpace(AltBaslik);
    /// <summary>
    /// The company selector appears only when there is more than one company to choose between.
    /// </summary>
    public bool FirmaSeciciGorunur => Firmalar.Count > 1;
    public bool KonsolideSecenegiGorunur => _ozellikler.Konsolide;
    public bool VeriDurumuGorunur => _ozellikler.VeriDurumu;
    public string DamgaMetni { get; private set; } = string.Empty;
    public bool DamgaGorunur => DamgaMetni.Length > 0;
    public string EksikToplamMetni { get; private set; } = string.Empty;
    public bool EksikToplamGorunur => EksikToplamMetni.Length > 0;
    /// <summary>
    /// True only after data has loaded with zero cards, so the empty message does not flash during
    /// a load.
    /// </summary>
    public bool BosGorunur => VeriVar && Kartlar.Count == 0;
    public string BosMetni => "Bu kapsamda gösterilecek panel yok.";

    /// <summary>
    /// Matches codes case-insensitively and returns unknown codes unchanged. It is passed as the
    /// name callback to the rules and to each card.
    /// </summary>
    public string FirmaAdi(string kod)
        => Firmalar.FirstOrDefault(f => string.Equals(f.Kod, kod, StringComparison.OrdinalIgnoreCase))?.Ad ?? kod;

    public async Task OdemelerErisiminiSorAsync()
    {
        if (_odemePlani is null) return;
        bool erisim;
        try
        {
            // Any failure, not only a denial, is treated as no access.
            erisim = await _odemePlani.ErisimAsync();
        }
        catch (Exception)
        {
            erisim = false;
        }
        _odemelerErisimi = erisim;
        // The two placement properties derive from _odemelerErisimi, so they are notified together
        // with it.
        OnPropertyChanged(nameof(OdemelerErisimi));
        OnPropertyChanged(nameof(OdemelerUstSeritteGorunur));
        OnPropertyChanged(nameof(OdemelerListeBasindaGorunur));
    }

    public Task FirmaSecAsync(string? firma)
    {
        // Uses ordinal comparison, so reselecting the same company, or null again, returns without
        // reloading.
        if (string.Equals(Firma, firma, StringComparison.Ordinal)) return Task.CompletedTask;
        Firma = firma;
        // Clearing here makes VeriVar false and empties the cards, so the previous company's data
        // is never shown under the new selection.
        _pano = null;
        Kartlar.Clear();
        DamgaMetni = string.Empty;
        EksikToplamMetni = string.Empty;
        return YukleAsync(false);
    }

    protected override async Task VeriyiCekAsync(bool yenile, CancellationToken ct)
    {
        // Captures the selection before the await so the result can be checked against it
        // afterwards.
        string? firma = Firma;
        PatronPano pano;
        try
        {
            pano = await _repository.PanoAsync(firma, null, yenile, ct);
        }
        catch (Exception ex) when (PatronHata.ModulKapaliMi(ex))
        {
            ModulKapaliBildirildi = PatronModulDurumu.KapaliIsaretle();
            throw;
        }
        // Example: A is selected and its load starts, then B is selected. When A's response
        // arrives Firma is B, so A's result is dropped.
        if (!string.Equals(Firma, firma, StringComparison.Ordinal)) return; // firma değişti; eski yanıt yenisini bozmasın
        _pano = pano;
        // An empty company list keeps the previous one, so the selector does not disappear.
        if (pano.Firmalar.Count > 0)
        {
            Firmalar = pano.Firmalar;
            PatronFirmaBellegi.Firmalar = pano.Firmalar; // alt görünümlerin ortak firma bağlamı
        }

        var ogeler = PatronPanoKurallari.PanoOgeleri(pano, false, FirmaAdi);
        // Only the first stamp and the first missing-total item are used. If either is absent, its
        // text is empty and its Gorunur flag is false.
        DamgaMetni = ogeler.OfType<PanoOgesi.Damga>().FirstOrDefault()?.Metin ?? string.Empty;
        EksikToplamMetni = ogeler.OfType<PanoOgesi.EksikToplam>().FirstOrDefault()?.Metin ?? string.Empty;
        // Cleared again because a refresh can reload the same company without going through
        // FirmaSecAsync.
        Kartlar.Clear();
        foreach (var kart in ogeler.OfType<PanoOgesi.Kart>())
        {
            Kartlar.Add(new PatronPanelGorunumu(kart, FirmaAdi));
        }
    }

    public bool OdemelerErisimi => _odemelerErisimi;
    /// <summary>
    /// Both placements depend on VeriVar as well as access, so they change after a load and are
    /// listed in AlanlariYansit.
    /// </summary>
    public bool OdemelerUstSeritteGorunur => PatronOdemeKurallari.KartYeri(_odemelerErisimi, VeriVar) == OdemeKartiYeri.UstSerit;
    public bool OdemelerListeBasindaGorunur => PatronOdemeKurallari.KartYeri(_odemelerErisimi, VeriVar) == OdemeKartiYeri.ListeBasi;

    protected override void AlanlariYansit()
    {
        // Kartlar is left out because ObservableCollection raises its own change events.
        foreach (string ad in new[] { nameof(Firma), nameof(Firmalar), nameof(AltBaslik), nameof(AltBaslikGorunur), nameof(FirmaSeciciGorunur), nameof(DamgaMetni), nameof(DamgaGorunur), nameof(EksikToplamMetni), nameof(EksikToplamGorunur), nameof(BosGorunur), nameof(OdemelerUstSeritteGorunur), nameof(OdemelerListeBasindaGorunur) })
            OnPropertyChanged(ad);
    }
}
