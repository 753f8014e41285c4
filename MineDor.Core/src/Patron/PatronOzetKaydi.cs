using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>Özet şeridinin bir kartı: panelin başlığı ve ilk metriği.</summary>
public sealed record PatronOzetKalemi(
    string Baslik,
    string Etiket,
    double Tutar,
    PatronVurgu Vurgu,
    string Anahtar = "",
    PatronPanelTuru Tur = PatronPanelTuru.Bilinmiyor,
    int? Adet = null,
    string? AdetBirimi = null,
    PatronMetrikBirimi Birim = PatronMetrikBirimi.Para)
{
    /// <summary>Panel türü biliniyorsa kart tıklanabilir.</summary>
    public bool Tiklanabilir => Tur != PatronPanelTuru.Bilinmiyor;

    /// <summary>Adet ve birimi; birim boşsa "adet", adet yoksa boş.</summary>
    public string AdetMetni => Adet is { } k
        ? PatronBicim.AdetFormat(k) + " " + (string.IsNullOrWhiteSpace(AdetBirimi) ? "adet" : AdetBirimi!.Trim())
        : "";

    /// <summary>Para biriminde kısa tutar, diğer birimlerde birime göre
    /// biçimlenmiş değer.</summary>
    public string DegerMetni => Birim == PatronMetrikBirimi.Para
        ? PatronBicim.KisaTutar(Tutar)
        : PatronRaporKurallari.Bicimle(Birim, Tutar);
}

/// <summary>Özet kartları ve panonun hesaplanma damgası.</summary>
public sealed record PatronOzetKaydi(IReadOnlyList<PatronOzetKalemi> Kalemler, string? HesaplanmaUtc)
{
    /// <summary>
    /// Shared empty record used to clear the strip when it is hidden or loading fails.
    /// </summary>
    public static PatronOzetKaydi Bos { get; } = new([], null);
}
