namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Fiyat zinciri satırına değen Mikro aktörlerin özeti.
/// </summary>
public sealed record FiyatlamaAktorler(
    string Oturum,
    string Kaydeden,
    string MikroDuzenleyen,
    bool SatirIziVar,
    bool SatirDamgasiVar);
