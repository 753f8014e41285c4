using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MineDor.Core.Util;

namespace MineDor.Core.Models;

/// <summary>KART tahsilatı z raporundaki bir gün-banka satır makbuzu.
/// MAK grubu (Kalan+Silinen Kart Satırı Dahil) cari bazında birleştirilir
/// (aynı carinin kartlı ve kartsız satırları → tek makbuz). MAU (Kasa Üstü
/// Kalan) karşılığı olmadığı için dahil edilmez.</summary>
public sealed record KartMakbuz(
    string Seri,
    int Sira,
    string Tarih,
    string CariKod,
    string CariUnvan,
    IReadOnlyList<KartMakbuzSatir> Satirlar,
    decimal Brut,
    decimal Komisyon,
    decimal Net,
    string? SrmrkKodu = null,
    string? SrmrkIsim = null)
{
    /// <summary>Koleksiyon anahtarı — belge no.</summary>
    public string BelgeNo => !string.IsNullOrWhiteSpace(Seri)
        ? $"{Seri}-{Sira}"
        : Sira.ToString(CultureInfo.InvariantCulture);

    /// <summary>Cari unvanı boşsa cari kodu.</summary>
    public string Unvan =>
        !string.IsNullOrWhiteSpace(CariUnvan) ? CariUnvan! : CariKod;

    /// <summary>GR cari (BNK* / BNKGR / SRM kodu) — ödemenin kime ait olduğu
    /// belge unvanında değil bankada yazıyor; bkz. GrCari.BelgeMi.</summary>
    public bool GrMu => GrCari.BelgeMi(CariKod, SrmrkKodu);

    /// <summary>Belge listesinde gösterilen ad — GR makbuzunda ödemenin hangi
    /// bankaya/sermerkeze girdiği (SrmrkIsim), bulunamadıysa SRM kodu.</summary>
    public string GosterilenAd => !GrMu ? Unvan
        : !string.IsNullOrWhiteSpace(SrmrkIsim) ? SrmrkIsim! : SrmrkKodu ?? CariKod;

    /// <summary>
    /// All three amount labels go through KartTahsilatFormat.Para, so gross, commission and net
    /// display the same way; the record does not check that Brut minus Komisyon equals Net, it
    /// shows the values as given.
    /// </summary>
    public string BrutText => KartTahsilatFormat.Para(Brut);
    /// <summary>
    /// Komisyon is formatted exactly as stored, with no sign change or rounding applied here.
    /// </summary>
    public string KomisyonText => KartTahsilatFormat.Para(Komisyon);
    /// <summary>
    /// Net comes from the constructor like the others and is not recomputed, so a mismatch with
    /// Brut and Komisyon reaches the label unchanged.
    /// </summary>
    public string NetText => KartTahsilatFormat.Para(Net);

    /// <summary>Satır alt etiketi: cari kodu · tarih · belge no (Unvan zaten
    /// satır başlığı).</summary>
    public string AltSatir => string.Join(" · ", new[] { CariKod, Tarih,
        string.IsNullOrWhiteSpace(BelgeNo) ? null : $"#{BelgeNo}" }
        .Where(x => !string.IsNullOrWhiteSpace(x)));
}
