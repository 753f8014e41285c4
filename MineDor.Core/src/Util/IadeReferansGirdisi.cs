using System.Globalization;
using MineDor.Core.Bicim;

namespace MineDor.Core.Util;

/// <summary>
/// İade faturasının "iade edilen fatura" referansı (no + tarih) girişinin kuralları.
/// İkisi birlikte girilir; ikisi de boşsa referans temizlenir. Tarih bugünden ve iade belgesinin
/// kendi tarihinden sonra olamaz. Tarih API'ye ISO (yyyy-MM-dd) gider.
/// </summary>
public static class IadeReferansGirdisi
{
    public sealed record Sonuc(bool Gecerli, string? Hata, string? No, DateOnly? Tarih, bool Temizle);

    public static Sonuc Degerlendir(string? no, DateOnly? tarih, DateOnly bugun, DateOnly? belgeTarihi)
    {
        var temizNo = no?.Trim() ?? "";
        if (temizNo.Length == 0 && tarih is null)
            return new Sonuc(true, null, null, null, true);
        if (temizNo.Length == 0)
            return new Sonuc(false, "İade edilen faturanın numarası girilmeli.", null, tarih, false);
        if (tarih is not DateOnly t)
            return new Sonuc(false, "İade edilen faturanın tarihi girilmeli.", temizNo, null, false);
        if (t > bugun)
            return new Sonuc(false, "Tarih bugünden sonra olamaz.", temizNo, t, false);
        if (belgeTarihi is DateOnly belge && t > belge)
            return new Sonuc(false, "İade edilen fatura, iade belgesinden sonra olamaz.", temizNo, t, false);
        return new Sonuc(true, null, temizNo, t, false);
    }

    /// <summary>Geçerli sonuç kayıtlı referanstan farklıysa true (temizleme: kayıtlı referans varsa).</summary>
    public static bool DegistiMi(string? kayitliNo, DateOnly? kayitliTarih, Sonuc sonuc)
    {
        if (!sonuc.Gecerli) return false;
        if (sonuc.Temizle) return !string.IsNullOrWhiteSpace(kayitliNo) || kayitliTarih is not null;
        return !string.Equals(sonuc.No, kayitliNo?.Trim(), StringComparison.Ordinal) || sonuc.Tarih != kayitliTarih;
    }

    /// <summary>"yyyy-MM-dd" (arkasında saat olabilir) → gün; okunamazsa null.</summary>
    public static DateOnly? IsoGun(string? metin) =>
        metin is { Length: >= 10 }
        && DateOnly.TryParseExact(metin[..10], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var gun)
            ? gun : null;

    public static string Iso(DateOnly gun) => TrBicim.TelTarih(gun);
}
