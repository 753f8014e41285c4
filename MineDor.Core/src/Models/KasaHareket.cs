using MineDor.Core.Util;

namespace MineDor.Core.Models;

/// <summary>
/// Kasa hareketi satırı: tahsilat, masraf, teslim, devir.
/// <para>
/// <see cref="Yontem"/>: teslim kaydının yöntemi — etiketi <see cref="TeslimYontem"/> verir.
/// Diğer türlerde null.
/// </para>
/// </summary>
/// <param name="CariKod">Dekontta seçilen cari — GR/belge ayrımı için.</param>
public sealed record KasaHareket(
    string Tip,
    long Id,
    string Tarih,
    string Baslik,
    decimal Tutar,
    string Yon,
    int? MakbuzTip,
    string Kategori,
    string CariUnvan,
    string? SrmrkKodu = null,
    string? CariKod = null,
    string? Yontem = null)
{
    /// <summary>
    /// Only a case-insensitive "GIRIS" counts as incoming; any other value, including null, shows
    /// as outgoing.
    /// </summary>
    public bool Giris => string.Equals(Yon, "GIRIS", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// The sign comes from Yon, not from the sign of Tutar: the magnitude is always shown, so -50
    /// with Yon "GIRIS" shows as "+" and 50. The minus is U+2212, not a hyphen.
    /// </summary>
    public string FormatlanmisTutar => (Giris ? "+" : "−") + MakbuzFormat.Para(Math.Abs(Tutar));

    public bool MasrafMi => string.Equals(Tip, "MASRAF", StringComparison.OrdinalIgnoreCase);
    public bool TeslimMi => string.Equals(Tip, "TESLIM", StringComparison.OrdinalIgnoreCase);
    public bool DevirMi => string.Equals(Tip, "DEVIR", StringComparison.OrdinalIgnoreCase);
    /// <summary>
    /// Only these three types are entered by hand; tahsilat rows are not.
    /// </summary>
    public bool ElleYazilan => MasrafMi || TeslimMi || DevirMi;

    /// <summary>
    /// Tahsilat kaydı ve <see cref="GrCari.BelgeMi"/> cari/SRMR ikilisini belge sayıyorsa true.
    /// </summary>
    public bool GrMu => string.Equals(Tip, "TAHSILAT", StringComparison.OrdinalIgnoreCase)
        && GrCari.BelgeMi(CariKod, SrmrkKodu);

    /// <summary>
    /// Listede gösterilen başlık: teslimde "Teslim · yöntem · başlık", devirde "Devir · başlık"
    /// (başlık boşsa yalnız ön ek); GR kaydında SRMR kodu, diğerlerinde <see cref="Baslik"/>.
    /// </summary>
    public string GosterilenBaslik
    {
        get
        {
            // A null title is treated as empty so the prefix-only forms are chosen.
            var baslik = (Baslik ?? string.Empty).Trim();
            if (TeslimMi)
            {
                var y = TeslimYontem.Etiket(Yontem);
                return baslik.Length > 0 ? $"Teslim · {y} · {baslik}" : $"Teslim · {y}";
            }
            if (DevirMi) return baslik.Length > 0 ? $"Devir · {baslik}" : "Devir";
            // GrMu is true only when BelgeMi accepts the pair; the SRMR code is returned as given,
            // so a null code would yield a null title. Non-GR rows return Baslik untrimmed, unlike
            // teslim and devir rows.
            return GrMu ? SrmrkKodu! : (Baslik ?? string.Empty);
        }
    }
}

/// <summary>Kasa kapatma kaydının liste/özet karşılığı.</summary>
public sealed record KapatmaOzet(
    long Id,
    int KullaniciId,
    string KullaniciAdi,
    int KapatanId,
    string KapatanAdi,
    string KapatmaT,
    decimal NakitToplam,
    int CekAdet,
    decimal CekToplam,
    int SenetAdet,
    decimal SenetToplam,
    decimal MasrafToplam,
    decimal NetNakit,
    decimal TeslimToplam = 0m,
    decimal DevirToplam = 0m)
{
    public string FormatlanmisNetNakit => MakbuzFormat.Para(NetNakit);
    public string FormatlanmisNakit => MakbuzFormat.Para(NakitToplam);
    public string FormatlanmisMasraf => MakbuzFormat.Para(MasrafToplam);

    /// <summary>
    /// Her zaman <c>Tahsilat · Masraf</c>; teslim varsa sona <c>· Teslim</c> eklenir.
    /// </summary>
    public string AltSatir
    {
        get
        {
            var temel = $"Tahsilat {FormatlanmisNakit} · Masraf {FormatlanmisMasraf}";
            // Teslim is added only for a positive total; zero or negative totals are left out.
            if (TeslimToplam > 0m) temel += $" · Teslim {MakbuzFormat.Para(TeslimToplam)}";
            return temel;
        }
    }
}
