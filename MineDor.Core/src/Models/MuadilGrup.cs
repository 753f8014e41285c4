using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// Bir stok kodunun alternatif verilebildigi diger stoklari gosteren UI karti.
/// En az 2 kalemlik VarsayilanMuadillerRepo grubu olustugunda doldurulur;
/// tek basina (alternatif yok) bir kalemse liste bos kalir.
///
/// <para><c>Kalemler</c> icerisinde sorgulayan stok da yer alir
/// (UI'da vurgu icin isareyp ayrica filtreleyebiliriz).</para>
///
/// <para><c>Birim</c> grubun fiziksel birimi (Adet/Kg/Metre vb.);
/// kalemlerde <c>StokBirimler.BirimAdi</c> ile uyumlu olmali (VarsayilanMuadillerRepo
/// bunu seed asamasinda otomatik dogrular; mismatch olan grup DB'ye yazilmaz).</para>
///
/// <para><c>NotAciklama</c> opsiyonel — UI tooltip ya da "neden muadil" notu icin.</para>
/// </summary>
public sealed record MuadilGrup(
    int                          GrupId,
    string                       GrupAd,
    string                       Birim,
    bool                         Aktif,
    string                       NotAciklama,
    IReadOnlyList<MuadilKalem>   Kalemler)
{
    /// <summary>
    /// Reads the count straight from Kalemler, so the list must not be null; a group with no
    /// alternatives gives 0, and the count includes the queried stock itself, e.g. three listed
    /// items give 3.
    /// </summary>
    public int KalemSayisi => Kalemler.Count;
}
