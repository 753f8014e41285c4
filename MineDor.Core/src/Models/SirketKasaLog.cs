/*
 * Turns one audit row from the company cash box into display text: a local-time timestamp, a
 * Turkish label for the operation code, and "field: old → new" lines. The same generic old/new
 * columns get different labels depending on whether the row comes from the HAREKET table.
 */
using System.Globalization;
using MineDor.Core.Bicim;

namespace MineDor.Core.Models;

/// <summary>
/// Şirket kasasından tek satır denetim kaydı görünümü.
/// </summary>
public sealed record SirketKasaLog(
    long Id,
    string Tablo,
    long KayitId,
    string Islem,
    string? EskiTarih,
    string? YeniTarih,
    string? EskiMetin1,
    string? YeniMetin1,
    string? EskiMetin2,
    string? YeniMetin2,
    decimal? EskiTutar1,
    decimal? YeniTutar1,
    decimal? EskiTutar2,
    decimal? YeniTutar2,
    int? EskiIlgiliId,
    int? YeniIlgiliId,
    string? KullaniciAdi,
    DateTime IslemT)
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Yerel saate çevrilmiş zaman metni.</summary>
    public string ZamanMetni => TrBicim.TarihSaat(IslemT.ToLocalTime());

    /// <summary>Türkçe işlem adı.</summary>
    public string IslemMetni => Islem switch
    {
        "EKLE" => "Eklendi",
        "DUZELT" => "Düzeltildi",
        "SIL" => "Silindi",
        "GERI_AL" => "Silme geri alındı",
        _ => Islem
    };

    /// <summary>Eskisi ya da yenisi dolu olan alanlar; her satırda ikisi de gösterilir.</summary>
    public IReadOnlyList<string> Degisiklikler
    {
        get
        {
            // Ordinal comparison matches only the exact uppercase "HAREKET"; any other table name
            // gets the second set of labels.
            var hareketMi = string.Equals(Tablo, "HAREKET", StringComparison.Ordinal);
            var liste = new List<string>(6);

            // Gosterim returns an empty string for a blank date, which Ekle then treats as
            // missing.
            Ekle(liste, "Tarih", SirketKasaTarih.Gosterim(EskiTarih), SirketKasaTarih.Gosterim(YeniTarih));
            Ekle(liste, hareketMi ? "Açıklama" : "Tür", EskiMetin1, YeniMetin1);
            Ekle(liste, hareketMi ? "Kaynak kategori" : "Açıklama", EskiMetin2, YeniMetin2);
            Ekle(liste, hareketMi ? "Giren" : "Borç", Para(EskiTutar1), Para(YeniTutar1));
            Ekle(liste, hareketMi ? "Çıkan" : "Alacak", Para(EskiTutar2), Para(YeniTutar2));
            Ekle(liste, hareketMi ? "Kategori/Kişi" : "Kişi", EskiIlgiliId?.ToString(Tr), YeniIlgiliId?.ToString(Tr));
            return liste;
        }
    }

    /// <summary>
    /// A null amount stays null rather than becoming a formatted zero, so Ekle can skip the field.
    /// </summary>
    private static string? Para(decimal? v) => v is { } t ? TrBicim.Para(t) : null;

    private static void Ekle(List<string> hedef, string ad, string? eski, string? yeni)
    {
        // Whitespace-only text counts as missing, just like null.
        var solu = string.IsNullOrWhiteSpace(eski) ? null : eski;
        var sagi = string.IsNullOrWhiteSpace(yeni) ? null : yeni;
        // A field is dropped only when both sides are missing. An insert with only a new value
        // shows "— → value".
        if (solu == null && sagi == null) return;
        hedef.Add($"{ad}: {solu ?? "—"} → {sagi ?? "—"}");
    }
}
