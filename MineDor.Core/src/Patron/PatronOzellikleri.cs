namespace MineDor.Core.Patron;

/// <summary>Patron ekranı özelliklerinin açık/kapalı durumu; varsayılan olarak hepsi açık.</summary>
public sealed record PatronOzellikleri(
    bool AnaEkranOzeti = true,
    bool Konsolide = true,
    bool Muavin = true,
    bool VeriDurumu = true,
    bool OdemelerGorunur = true,
    bool FirmaSecilebilir = true);
