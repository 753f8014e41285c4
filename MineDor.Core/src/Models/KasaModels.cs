/*
 * Records for cash-box balance summaries and expense lists. Their display properties pass stored
 * amounts through MakbuzFormat.Para each time they are read. KasaOzet pairs one KasaDurum with a
 * list of others, and MasrafListe pairs a total with its Masraf items.
 */
namespace MineDor.Core.Models;

/// <summary>
/// Bir kullanıcının (mevcut veya plasiyer) kasadaki bakiye özeti + aylık masraf
/// toplamı.
/// </summary>
public sealed record KasaDurum(
    int OlusturanId,
    string OlusturanAdi,
    decimal Nakit,
    int CekAdet,
    decimal CekTutar,
    int SenetAdet,
    decimal SenetTutar,
    decimal MasrafToplam,
    decimal NetNakit,
    decimal TeslimToplam = 0m,
    decimal DevirToplam = 0m)
{
    public string FormatlanmisNakit => MakbuzFormat.Para(Nakit);
    public string FormatlanmisCek => MakbuzFormat.Para(CekTutar);
    public string FormatlanmisSenet => MakbuzFormat.Para(SenetTutar);
    public string FormatlanmisMasraf => MakbuzFormat.Para(MasrafToplam);
    public string FormatlanmisTeslim => MakbuzFormat.Para(TeslimToplam);
    public string FormatlanmisNetNakit => MakbuzFormat.Para(NetNakit);

    /// <summary>Net nakdin elde, masraf, teslim ve devir tutarlarından
    /// nasıl oluştuğunu gösteren açıklama metni.</summary>
    public string NetNakitAciklama
    {
        get
        {
            // The text only describes the amounts. NetNakit is supplied by the caller and is never
            // checked against it.
            var s = new System.Text.StringBuilder("Net nakit (elde ")
                .Append(FormatlanmisNakit)
                .Append(" − masraf ")
                .Append(FormatlanmisMasraf);
            // A zero or negative TeslimToplam is left out of the text entirely.
            if (TeslimToplam > 0m) s.Append(" − teslim ").Append(FormatlanmisTeslim);
            // The sign of DevirToplam picks the operator, and its absolute value is printed. For
            // example, -50 gives " − devir " followed by Para(50).
            if (DevirToplam != 0m)
                s.Append(DevirToplam > 0m ? " + devir " : " − devir ")
                    .Append(MakbuzFormat.Para(Math.Abs(DevirToplam)));
            s.Append(')');
            return s.ToString();
        }
    }
}

/// <summary>Mevcut kullanıcının ve plasiyerlerin kasa özeti.</summary>
public sealed record KasaOzet(KasaDurum Benim, IReadOnlyList<KasaDurum> Plasiyerler);

public sealed record Masraf(
    long Id,
    decimal Tutar,
    string Aciklama,
    string Tarih,
    string Kategori,
    string MasrafTarihi)
{
    public string KategoriEtiket => MasrafKategori.Etiket(Kategori);
    public string FormatlanmisTutar => MakbuzFormat.Para(Tutar);
}

/// <summary>
/// Toplam is passed in, not summed from Kayitlar here.
/// </summary>
public sealed record MasrafListe(decimal Toplam, System.Collections.Generic.IReadOnlyList<Masraf> Kayitlar);
