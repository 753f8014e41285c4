using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>Ödeme yöntemi grubu; alt grupları ve kalemleriyle.</summary>
public sealed record OdemeGrubu(
    string Anahtar,
    string Etiket,
    string Ek,
    double Tutar,
    int Adet,
    string? OrtalamaVade,
    double CubukOrani, // çubuk yüksekliğinin en büyük çubuğa oranı (0..1)
    bool Bankasiz,
    IReadOnlyList<OdemeGrubu>? AltGruplar,
    IReadOnlyList<PatronCekSenetKalemi> Kalemler);
