namespace MineDor.Core.Models;

/// <summary>Tek bir taksit için komisyon dahilliği bilgisi.</summary>
public sealed record PosTaksitDurum(int Taksit, bool KomisyonDahil, decimal Oran);

/// <summary>Taksit bazında komisyon dahilliği profili.</summary>
public sealed record PosKomisyonDahilCozum(
    int MaxTaksit,
    string Kaynak,
    IReadOnlyList<PosTaksitDurum> Taksitler)
{
    /// <summary>Verilen taksit için kayıt yoksa null döner.</summary>
    public PosTaksitDurum? Durum(int n) =>
        Taksitler.FirstOrDefault(t => t.Taksit == n);
}
