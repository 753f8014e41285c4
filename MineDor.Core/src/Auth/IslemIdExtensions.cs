/*
 * Maps each IslemId value to a fixed lowercase snake_case string through one switch expression.
 * The strings are literals, so renaming an enum member leaves its key unchanged, while editing a
 * string changes the key every caller gets back.
 */
namespace MineDor.Core.Auth;

public static class IslemIdExtensions
{
    /// <summary>
    /// Most keys are the member name in snake_case, but Fiyatlandirma maps to
    /// irsaliye_fiyatlandirma, so a key cannot be derived from the name by rule. Any value without
    /// an arm, such as an integer cast to IslemId or a newly added member, throws
    /// ArgumentOutOfRangeException, so each new member needs its own line here before Key is called
    /// on it.
    /// </summary>
    public static string Key(this IslemId id) => id switch
    {
        IslemId.Cari => "cari",
        IslemId.GR => "gr",
        IslemId.Stok => "stok",
        IslemId.Teklif => "teklif",
        IslemId.BekleyenSiparis => "bekleyen_siparis",
        IslemId.BekleyenIrsaliye => "bekleyen_irsaliye",
        IslemId.TahsilatRaporu => "tahsilat_raporu",
        IslemId.AracSevkRaporu => "arac_sevk_raporu",
        IslemId.KarZararRaporu => "kar_zarar_raporu",
        IslemId.SatisAnalizi => "satis_analizi",
        IslemId.CariRaporlar => "cari_raporlar",
        IslemId.VadeOrtalama => "vade_ortalama",
        IslemId.Mutabakat => "mutabakat",
        IslemId.FabrikaSiparisOnerisi => "fabrika_siparis_onerisi",
        IslemId.MuadilYonetim => "muadil_yonetim",
        IslemId.CekSenet => "cek_senet",
        IslemId.KrediKarti => "kredi_karti",
        IslemId.Katalog => "katalog",
        IslemId.FaturaBilgi => "fatura_bilgi",
        IslemId.Iban => "iban",
        IslemId.Konum => "konum",
        IslemId.SanalPos => "sanal_pos",
        IslemId.Pos => "pos",
        IslemId.Valormatik => "valormatik",
        IslemId.Iskonto => "iskonto",
        IslemId.KartTahsilat => "kart_tahsilat",
        IslemId.Mesajlar => "mesajlar",
        IslemId.GeriBildirim => "geri_bildirim",
        IslemId.GelistiriciNabiz => "gelistirici_nabiz",
        IslemId.GelistiriciSiparisAksiyonLog => "gelistirici_siparis_aksiyon_log",
        IslemId.GeriBildirimYonetim => "geri_bildirim_yonetim",
        IslemId.PrimHesaplama => "prim_hesaplama",
        IslemId.GelistiriciBildirimGonder => "gelistirici_bildirim_gonder",
        IslemId.TahsilatMakbuzu => "tahsilat_makbuzu",
        IslemId.Fiyatlandirma => "irsaliye_fiyatlandirma",
        IslemId.FaturaSubeDegistir => "fatura_sube_degistir",
        IslemId.MusteriHesap => "musteri_hesap",
        IslemId.GelenBelgeler => "gelen_belgeler",
        IslemId.EBelgeXml => "ebelge_xml",
        IslemId.SirketKasaDefteri => "sirket_kasa_defteri",
        IslemId.PatronPano => "patron_pano",
        IslemId.KdvTakip => "kdv_takip",
        IslemId.GelistiriciIrsaliyeFiyatLog => "gelistirici_irsaliye_fiyat_log",
        _ => throw new ArgumentOutOfRangeException(nameof(id), id, null),
    };
}
