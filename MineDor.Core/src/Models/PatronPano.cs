namespace MineDor.Core.Models;

/// <summary>
/// Tek firma veya seçili firmaların konsolide görünümü.
/// </summary>
public sealed record PatronPano(
    string Firma,
    bool Konsolide,
    IReadOnlyList<PatronFirma> Firmalar,
    IReadOnlyList<PatronPanel> Paneller,
    string? HesaplanmaUtc = null)
{
    /// <summary>
    /// Shared empty view with no company code, not consolidated, no companies, no panels and no
    /// calculation time. Every caller gets this same instance.
    /// </summary>
    public static PatronPano Bos { get; } = new(string.Empty, false, [], [], null);
}

/// <summary>Konsolide durumda hangi firma hangi tutarı üretti.</summary>
public sealed record PatronFirmaDegeri(string FirmaKod, double Tutar);

/// <summary>Gösterici "Sadece firmaya sorumlu müşteriler dahil edilsin" kapalıyken yanında taşıyacağı ikincil tutar+adet.</summary>
public sealed record PatronTutarAdet(double Tutar = 0d, int Adet = 0)
{
    /// <summary>
    /// Shared zero amount and zero count, used when there is no secondary figure to carry.
    /// </summary>
    public static PatronTutarAdet Bos { get; } = new();
}

/// <summary>
/// Grup-içi panel özel iç hesabı.
/// <c>Onekler</c>: metin/indikatör adlarında veya özel bileşen etiketinde {N} yerine gelen değerler.
/// <c>Kalemler</c>: pasta grafiği dilimleri.
/// <c>Satirlar</c>: sütunlu tablonun firma×satır tutarları.
/// <c>Fark</c>: kalemler ile satırlar arasındaki fark.
/// <c>Notlar</c>: hesap sırasında çıkan bilgilendirme notları.
/// </summary>
public sealed record PatronGrupIci(
    IReadOnlyList<string> Onekler,
    IReadOnlyList<PatronGrupIciKalemi> Kalemler,
    IReadOnlyList<PatronGrupIciSatiri> Satirlar,
    double? Fark,
    IReadOnlyList<string> Notlar);

public sealed record PatronGrupIciKalemi(string Anahtar, string Etiket, double Tutar, int Adet);

/// <summary>
/// FirmaKod ties a table row to its company column, and Kod and Unvan describe the row within that
/// company.
/// </summary>
public sealed record PatronGrupIciSatiri(string FirmaKod, string Kod, string Unvan, double Tutar);

/// <summary>
/// Seri is a whole-number series index paired with a key and a display label.
/// </summary>
public sealed record PatronSeriAlani(string Anahtar, string Etiket, int Seri);
