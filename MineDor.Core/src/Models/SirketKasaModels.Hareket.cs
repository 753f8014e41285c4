/*
 * Read-only records for a company cash ledger: a short staff entry, and a ledger movement whose
 * computed properties turn amounts, category, person and audit fields into display text.
 */
using System.Text.Json.Serialization;
using MineDor.Core.Bicim;

namespace MineDor.Core.Models;

public sealed record SirketKasaPersonelKisa(int Id, string Ad, string Tip, bool Aktif);

public sealed record SirketKasaHareket(
    long Id,
    long DefterSira,
    string Tarih,
    int? KategoriId,
    string? KategoriAd,
    string? KategoriKaynak,
    string? KaynakKategori,
    string? Aciklama,
    decimal Giren,
    decimal Cikan,
    decimal YuruyenBakiye,
    int? PersonelId,
    string? PersonelAd,
    bool NakitDisi,
    bool SupheliTarih,
    string? GocNotu,
    string Kaynak,
    int? ExcelSatir,
    string? OlusturanAdi,
    DateTime OlusturmaT,
    string? DuzeltenAdi,
    DateTime? DuzeltmeT)
{
    public string TarihGosterim => SirketKasaTarih.Gosterim(Tarih);
    public string KategoriGosterim => string.IsNullOrWhiteSpace(KategoriAd) ? "(belirsiz)" : KategoriAd!;
    public bool KategoriBelirsiz => KategoriId == null;
    /// <summary>
    /// Zero or negative amounts give empty text, so a zero column stays blank.
    /// </summary>
    public string GirenMetni => Giren > 0m ? TrBicim.Para(Giren) : string.Empty;
    public string CikanMetni => Cikan > 0m ? TrBicim.Para(Cikan) : string.Empty;
    public string YuruyenBakiyeMetni => TrBicim.Para(YuruyenBakiye);
    public string KisiGosterim => !string.IsNullOrWhiteSpace(PersonelAd) ? PersonelAd! : string.Empty;
    /// <summary>
    /// The match is ordinal and case-sensitive, so "app" does not count.
    /// </summary>
    public bool AppKaydi => string.Equals(Kaynak, "APP", StringComparison.Ordinal);
    public string DenetimMetni
    {
        get
        {
            // Each value falls back on its own: the editor and edit time win, otherwise the
            // creator and creation time.
            var kim = DuzeltenAdi ?? OlusturanAdi;
            var tarih = DuzeltmeT ?? OlusturmaT;
            // A default DateTime gives empty date text.
            var tarihMetni = tarih == default ? string.Empty : TrBicim.TarihSaat(tarih.ToLocalTime());
            // With no name, only the date text is returned.
            return string.IsNullOrWhiteSpace(kim) ? tarihMetni : $"{kim} · {tarihMetni}";
        }
    }
}
