using MineDor.Desktop.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Kredi kartı formunun seçenek listeleri ve kart şeması etiket/kod eşlemesi. Şema kodları
/// <see cref="MineDor.Core.Util.KartNo.SemaTespit"/> ile aynıdır.
/// </summary>
public static class KrediKartiSabitler
{
    /// <summary>Kartın ait olduğu firma.</summary>
    public static IReadOnlyList<string> FirmaSecenekler { get; } = [LorrelinStaticInfo.FirmaUnvan, "Şahsi"];

    /// <summary>Firmanın çalıştığı bankalar (IBAN listesindeki sırayla).</summary>
    public static IReadOnlyList<string> BankaSecenekler { get; } =
        LorrelinStaticInfo.LorrelinIbanlar.Select(b => b.Banka).Append("Diğer").ToList();

    /// <summary>Kart sahibi; "Diğer" seçilince ad serbest alana yazılır.</summary>
    public static IReadOnlyList<string> SahibiSecenekler { get; } = ["Firma", "Diğer"];

    /// <summary>Kartın program özelliği; boş = belirtilmemiş.</summary>
    public static IReadOnlyList<string> OzellikSecenekler { get; } =
        ["", "Bonus", "World", "Maximum", "Axess", "CardFinans", "Paraf", "Advantage", "Bankkart"];

    private static readonly (string Etiket, string Kod)[] Semalar =
    [
        ("Visa", "VISA"),
        ("Mastercard", "MASTERCARD"),
        ("Troy", "TROY"),
        ("American Express", "AMEX"),
    ];

    public static IReadOnlyList<string> KartSemasiSecenekler { get; } = Semalar.Select(s => s.Etiket).ToList();

    /// <summary>Etiketin şema kodu; bilinmeyen etiket olduğu gibi (büyük harfle) gider.</summary>
    public static string KartSemasiKodu(string? etiket) =>
        Semalar.FirstOrDefault(s => s.Etiket == etiket).Kod ?? (etiket ?? string.Empty).Trim().ToUpperInvariant();

    /// <summary>Kayıtlı şema kodunun etiketi; tanınmayan kod için boş.</summary>
    public static string KartSemasiEtiketi(string? kod) =>
        Semalar.FirstOrDefault(s => string.Equals(s.Kod, kod?.Trim(), StringComparison.OrdinalIgnoreCase)).Etiket ?? string.Empty;
}
