/*
 * Plain data shapes that an API client deserializes from JSON and hands to its callers, with no
 * logic of their own. PatronPanoDto is a dashboard root holding firms and panel summaries, and
 * each panel carries metrics, series points and per-firm errors. The other root shapes cover
 * account panels, account movements, cheque and note positions, loan contracts and installment
 * tables, current-account balances and per-firm data status. Several small shapes are reused
 * across those roots, so a change to one alters every payload that embeds it. Every list defaults
 * to null, and every number is nullable, so a missing field reads as null rather than as an empty
 * list or zero.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Refit;

namespace MineDor.Api.Client.Dtos
{
    /// <summary>
    /// Positional record: the property: target places each JsonPropertyName on the generated
    /// property, so these JSON keys stay fixed whatever naming policy the serializer uses. The
    /// unannotated classes below take their key names from that policy instead. PollingCagri
    /// defaults to null, so a call with five arguments still builds the record and an older payload
    /// without that key still deserializes. SonAktiviteUtc stays a string, so no date parsing
    /// happens here.
    /// </summary>
    public sealed record NabizGunlukKullaniciDto(
        [property: JsonPropertyName("kullaniciId")] int KullaniciId,
        [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi,
        [property: JsonPropertyName("adSoyad")] string AdSoyad,
        [property: JsonPropertyName("cagri")] int Cagri,
        [property: JsonPropertyName("sonAktiviteUtc")] string SonAktiviteUtc,
        [property: JsonPropertyName("pollingCagri")] int? PollingCagri = null);

    /// <summary>
    /// Code and name pair that makes up the firm list in PatronPanoDto.Firmalar.
    /// </summary>
    public sealed class PatronFirmaDto
    {
        public string Kod { get; set; }

        public string Ad { get; set; }
    }

    /// <summary>
    /// Five containers reuse this per-firm error shape in their FirmaHatalari list: the panel
    /// summary, account panel, cheque and note, loan and current-account DTOs.
    /// </summary>
    public sealed class PatronFirmaHatasiDto
    {
        public string FirmaKod { get; set; }

        public string Mesaj { get; set; }
    }

    /// <summary>Tutar + adet çifti.</summary>
    public sealed class PatronTutarAdetDto
    {
        /// <summary>
        /// A double rather than a decimal, so amounts carry binary floating-point rounding. Null
        /// means the value was absent, which is distinct from zero.
        /// </summary>
        public double? Tutar { get; set; }

        public int? Adet { get; set; }
    }

    /// <summary>
    /// Pairs one FirmaKod with one amount; PatronMetrikDto.FirmaDegerleri holds a list of these.
    /// </summary>
    public sealed class PatronFirmaDegeriDto
    {
        public string FirmaKod { get; set; }

        public double? Tutar { get; set; }
    }

    /// <summary>
    /// The same shape is embedded as GrupIciElenen in both PatronCekSenetDto and PatronCariDto.
    /// </summary>
    public sealed class PatronGrupIciDto
    {
        public List<string> Onekler { get; set; }

        public List<PatronGrupIciKalemiDto> Kalemler { get; set; }

        public List<PatronGrupIciSatiriDto> Satirlar { get; set; }

        /// <summary>
        /// Fark is carried as sent; nothing here derives it from Kalemler or Satirlar.
        /// </summary>
        public double? Fark { get; set; }

        public List<string> Notlar { get; set; }
    }

    public sealed class PatronGrupIciKalemiDto
    {
        public string Anahtar { get; set; }

        public string Etiket { get; set; }

        public double? Tutar { get; set; }

        public int? Adet { get; set; }
    }

    public sealed class PatronGrupIciSatiriDto
    {
        public string FirmaKod { get; set; }

        public string Kod { get; set; }

        public string Unvan { get; set; }

        public double? Tutar { get; set; }
    }

    /// <summary>
    /// Root of the dashboard payload. Firmalar and Paneller are null when the server omits them, so
    /// callers must check before iterating.
    /// </summary>
    public sealed class PatronPanoDto
    {
        public string Firma { get; set; }

        public bool? Konsolide { get; set; }

        public List<PatronFirmaDto> Firmalar { get; set; }

        /// <summary>
        /// Kept as a string; any conversion to a time value is left to the caller.
        /// </summary>
        public string HesaplanmaUtc { get; set; }

        public List<PatronPanelOzetDto> Paneller { get; set; }
    }

    /// <summary>
    /// One dashboard panel: a metric list and a series of labelled points, plus SeriBasligi and
    /// SeriTuru as separate strings.
    /// </summary>
    public sealed class PatronPanelOzetDto
    {
        public string Anahtar { get; set; }

        public string Baslik { get; set; }

        public string Tur { get; set; }

        public string Durum { get; set; }

        public string Yon { get; set; }

        public string Aciklama { get; set; }

        public List<PatronMetrikDto> Metrikler { get; set; }

        public string SeriBasligi { get; set; }

        public string SeriTuru { get; set; }

        public List<PatronSeriNoktasiDto> Seri { get; set; }

        public List<PatronFirmaHatasiDto> FirmaHatalari { get; set; }

        /// <summary>
        /// Each entry pairs Anahtar and Etiket with a nullable integer Seri.
        /// </summary>
        public List<PatronSeriAlaniDto> SeriAlanlari { get; set; }

    }

    public sealed class PatronSeriAlaniDto
    {
        public string Anahtar { get; set; }

        public string Etiket { get; set; }

        public int? Seri { get; set; }
    }

    /// <summary>
    /// Tutar and Adet are separate nullable fields, so a metric may fill one, both or neither.
    /// </summary>
    public sealed class PatronMetrikDto
    {
        public string Anahtar { get; set; }

        public string Etiket { get; set; }

        public double? Tutar { get; set; }

        public int? Adet { get; set; }

        public string AdetBirimi { get; set; }

        public string Vurgu { get; set; }

        /// <summary>
        /// Per-firm breakdown of this metric, keyed by FirmaKod.
        /// </summary>
        public List<PatronFirmaDegeriDto> FirmaDegerleri { get; set; }

        public string Birim { get; set; }
    }

    /// <summary>
    /// Holds up to three nullable values per label, and any of them may be null independently.
    /// </summary>
    public sealed class PatronSeriNoktasiDto
    {
        public string Etiket { get; set; }

        public double? Deger { get; set; }

        public double? IkinciDeger { get; set; }

        public double? UcuncuDeger { get; set; }
    }

    /// <summary>
    /// Account panel that nests three lists: single accounts, account groups and a monthly flow.
    /// </summary>
    public sealed class PatronHesapPaneliDto
    {
        public string Anahtar { get; set; }

        public string Baslik { get; set; }

        public string Yon { get; set; }

        public string Firma { get; set; }

        public bool? Konsolide { get; set; }

        public double? Toplam { get; set; }

        public string MuhasebeSonFisTarihi { get; set; }

        /// <summary>
        /// Each account carries its own FirmaKod, so one list can mix firms.
        /// </summary>
        public List<PatronHesapDto> Hesaplar { get; set; }

        public List<PatronHesapGrubuDto> Gruplar { get; set; }

        public List<PatronAkisAyiDto> Akis { get; set; }

        public List<PatronFirmaHatasiDto> FirmaHatalari { get; set; }

        public string Kaynak { get; set; }

        public List<string> Onekler { get; set; }

        public string SonKayitTarihi { get; set; }
    }

    public sealed class PatronHesapDto
    {
        public string FirmaKod { get; set; }

        public string Kod { get; set; }

        public string Ad { get; set; }

        public string GrupKod { get; set; }

        public double? Bakiye { get; set; }

        public string SonHareketTarihi { get; set; }
    }

    /// <summary>
    /// Group row with its own Bakiye and HesapSayisi as sent; nothing here sums them from Hesaplar.
    /// </summary>
    public sealed class PatronHesapGrubuDto
    {
        public string Kod { get; set; }

        public string Ad { get; set; }

        public double? Bakiye { get; set; }

        public int? HesapSayisi { get; set; }
    }

    /// <summary>
    /// Net is carried as its own field rather than being computed from Artis and Azalis on this
    /// side.
    /// </summary>
    public sealed class PatronAkisAyiDto
    {
        public string Ay { get; set; }

        public double? Artis { get; set; }

        public double? Azalis { get; set; }

        public double? Net { get; set; }
    }

    /// <summary>
    /// Movement list for one account between the Baslangic and Bitis strings, with Devir and
    /// KapanisBakiyesi as separate nullable amounts around Satirlar.
    /// </summary>
    public sealed class PatronHesapHareketleriDto
    {
        public string HesapKod { get; set; }

        public string HesapAd { get; set; }

        public string Yon { get; set; }

        public string Baslangic { get; set; }

        public string Bitis { get; set; }

        public double? Devir { get; set; }

        public double? KapanisBakiyesi { get; set; }

        public List<PatronHesapHareketiDto> Satirlar { get; set; }

        public bool? Kirpildi { get; set; }
    }

    /// <summary>
    /// Each row carries its own Bakiye next to Borc and Alacak; no running total is computed here.
    /// </summary>
    public sealed class PatronHesapHareketiDto
    {
        public string Tarih { get; set; }

        public int? YevmiyeNo { get; set; }

        public int? FisTuru { get; set; }

        public string Aciklama { get; set; }

        public string BelgeNo { get; set; }

        public double? Borc { get; set; }

        public double? Alacak { get; set; }

        public double? Bakiye { get; set; }
    }

    /// <summary>
    /// Tahsil and Odeme share the same PatronCekSenetYonuDto shape, so a field added there appears
    /// in both.
    /// </summary>
    public sealed class PatronCekSenetDto
    {
        public string Firma { get; set; }

        public bool? Konsolide { get; set; }

        public PatronCekSenetYonuDto Tahsil { get; set; }

        public PatronCekSenetYonuDto Odeme { get; set; }

        public PatronTutarAdetDto Sorunlu { get; set; }

        public PatronTutarAdetDto CiroRiski { get; set; }

        public int? GecikmisPencereGun { get; set; }

        public List<PatronFirmaHatasiDto> FirmaHatalari { get; set; }

        public PatronGrupIciDto GrupIciElenen { get; set; }
    }

    /// <summary>
    /// Kovalar and Kalemler are independent lists, and KalemlerKirpildi is a flag sent alongside
    /// Kalemler.
    /// </summary>
    public sealed class PatronCekSenetYonuDto
    {
        public double? Toplam { get; set; }

        public int? Adet { get; set; }

        public PatronTutarAdetDto Gecikmis { get; set; }

        public PatronTutarAdetDto EskiKapatilmamis { get; set; }

        public List<PatronVadeKovasiDto> Kovalar { get; set; }

        public List<PatronCekSenetKalemiDto> Kalemler { get; set; }

        public bool? KalemlerKirpildi { get; set; }
    }

    /// <summary>
    /// CekTutar and SenetTutar arrive next to Tutar; this type does not enforce any sum between
    /// them.
    /// </summary>
    public sealed class PatronVadeKovasiDto
    {
        public string Ay { get; set; }

        public double? Tutar { get; set; }

        public int? Adet { get; set; }

        public double? CekTutar { get; set; }

        public double? SenetTutar { get; set; }
    }

    /// <summary>
    /// A single item, tagged with the firm, counterparty and account it belongs to.
    /// </summary>
    public sealed class PatronCekSenetKalemiDto
    {
        public string FirmaKod { get; set; }

        public string Tur { get; set; }

        public int? Konum { get; set; }

        public string BelgeNo { get; set; }

        public string Borclu { get; set; }

        public string CariKod { get; set; }

        public string CariAd { get; set; }

        public string HesapKod { get; set; }

        public string HesapAd { get; set; }

        public string Vade { get; set; }

        public double? Tutar { get; set; }

        public bool? Gecikmis { get; set; }
    }

    /// <summary>
    /// DovizliToplamlar repeats the KayitsizGecmisTaksit and VadesiBitmisAcikSozlesme shapes for
    /// each DovizCinsi.
    /// </summary>
    public sealed class PatronKrediSozlesmeleriDto
    {
        public string Firma { get; set; }

        public bool? Konsolide { get; set; }

        public double? KalanAnapara { get; set; }

        public int? AktifSozlesme { get; set; }

        public List<PatronKrediSozlesmesiDto> Sozlesmeler { get; set; }

        public List<PatronTaksitAyiDto> Takvim { get; set; }

        public PatronTutarAdetDto KayitsizGecmisTaksit { get; set; }

        public int? PlaniEksikSozlesme { get; set; }

        public PatronTutarAdetDto VadesiBitmisAcikSozlesme { get; set; }

        public int? GecikmisPencereGun { get; set; }

        public List<PatronFirmaHatasiDto> FirmaHatalari { get; set; }

        public List<PatronKrediDovizToplamiDto> DovizliToplamlar { get; set; }
    }

    /// <summary>
    /// DovizCinsi is an integer code passed through unchanged.
    /// </summary>
    public sealed class PatronKrediDovizToplamiDto
    {
        public int? DovizCinsi { get; set; }

        public double? Kalan { get; set; }

        public int? Adet { get; set; }

        public PatronTutarAdetDto KayitsizGecmisTaksit { get; set; }

        public PatronTutarAdetDto VadesiBitmisAcikSozlesme { get; set; }
    }

    /// <summary>
    /// One contract row with SonrakiVade, SonrakiTaksit and the SonrakiTahmini and PlanEksik flags.
    /// </summary>
    public sealed class PatronKrediSozlesmesiDto
    {
        public string FirmaKod { get; set; }

        public string Kod { get; set; }

        public string Aciklama { get; set; }

        public string BankaKod { get; set; }

        public string BankaAd { get; set; }

        public int? DovizCinsi { get; set; }

        public string KullanimTarihi { get; set; }

        public double? KrediTutari { get; set; }

        public int? TaksitSayisi { get; set; }

        public int? OdenenTaksit { get; set; }

        public double? KalanAnapara { get; set; }

        public string SonrakiVade { get; set; }

        public double? SonrakiTaksit { get; set; }

        public bool? SonrakiTahmini { get; set; }

        public bool? PlanEksik { get; set; }
    }

    /// <summary>
    /// Planlanan and Tahmini are separate nullable amounts for the same Ay, with Adet counted
    /// alongside.
    /// </summary>
    public sealed class PatronTaksitAyiDto
    {
        public string Ay { get; set; }

        public double? Planlanan { get; set; }

        public double? Tahmini { get; set; }

        public int? Adet { get; set; }
    }

    /// <summary>
    /// Installment table for one credit, with header fields followed by Taksitler and Notlar.
    /// </summary>
    public sealed class PatronKrediTaksitTablosuDto
    {
        public string Firma { get; set; }

        public string Tur { get; set; }

        public string Kod { get; set; }

        public string Aciklama { get; set; }

        public string BankaKod { get; set; }

        public string BankaAd { get; set; }

        public int? DovizCinsi { get; set; }

        public string KullanimTarihi { get; set; }

        public string KapanisTarihi { get; set; }

        public double? KrediTutari { get; set; }

        public int? TaksitSayisi { get; set; }

        public int? PlanSatiri { get; set; }

        public bool? PlanEksik { get; set; }

        public double? FaizOrani { get; set; }

        public double? KalanAnapara { get; set; }

        public int? OdenenTaksit { get; set; }

        public int? GecikmisTaksit { get; set; }

        public string SonrakiVade { get; set; }

        public double? SonrakiTaksit { get; set; }

        /// <summary>
        /// Toplam and Kalan share one type, and its five amount fields match the amount fields of
        /// each PatronKrediTaksitDto row.
        /// </summary>
        public PatronKrediTaksitToplamDto Toplam { get; set; }

        public PatronKrediTaksitToplamDto Kalan { get; set; }

        public List<PatronKrediTaksitDto> Taksitler { get; set; }

        public List<string> Notlar { get; set; }
    }

    public sealed class PatronKrediTaksitToplamDto
    {
        public double? Taksit { get; set; }

        public double? Anapara { get; set; }

        public double? Faiz { get; set; }

        public double? Bsmv { get; set; }

        public double? Kkdf { get; set; }
    }

    /// <summary>
    /// One installment row; Durum is a free string and OdemeEvrakNo may be null.
    /// </summary>
    public sealed class PatronKrediTaksitDto
    {
        public int? TaksitNo { get; set; }

        public string Vade { get; set; }

        public double? Taksit { get; set; }

        public double? Anapara { get; set; }

        public double? Faiz { get; set; }

        public double? Bsmv { get; set; }

        public double? Kkdf { get; set; }

        public double? KalanAnapara { get; set; }

        public double? OdenenAnapara { get; set; }

        public string Durum { get; set; }

        public string OdemeEvrakNo { get; set; }
    }

    /// <summary>
    /// EnBuyukBorclular and EnBuyukAlacaklilar use the same row type, and their counts arrive
    /// separately as BorcluSayisi and AlacakliSayisi.
    /// </summary>
    public sealed class PatronCariDto
    {
        public string Firma { get; set; }

        public bool? Konsolide { get; set; }

        public double? Alacagimiz { get; set; }

        public int? BorcluSayisi { get; set; }

        public double? Borcumuz { get; set; }

        public int? AlacakliSayisi { get; set; }

        public List<PatronCariSatiriDto> EnBuyukBorclular { get; set; }

        public List<PatronCariSatiriDto> EnBuyukAlacaklilar { get; set; }

        public List<PatronFirmaHatasiDto> FirmaHatalari { get; set; }

        public PatronGrupIciDto GrupIciElenen { get; set; }
    }

    public sealed class PatronCariSatiriDto
    {
        public string FirmaKod { get; set; }

        public string Kod { get; set; }

        public string Unvan { get; set; }

        public double? Bakiye { get; set; }
    }

    /// <summary>
    /// Wraps a single list with one status entry per firm.
    /// </summary>
    public sealed class PatronVeriDurumuDto
    {
        public List<PatronFirmaVeriDurumuDto> Firmalar { get; set; }
    }

    public sealed class PatronFirmaVeriDurumuDto
    {
        public string FirmaKod { get; set; }

        public string FirmaAd { get; set; }

        /// <summary>
        /// A per-firm Hata string sits alongside the counts, which may then be null.
        /// </summary>
        public string Hata { get; set; }

        public string MuhasebeSonFisTarihi { get; set; }

        public int? CariHareket12Ay { get; set; }

        public int? ProjeKodluHareket12Ay { get; set; }

        public int? SrmKodluHareket12Ay { get; set; }

        public int? KrediSozlesmesi { get; set; }

        public int? FirmaKrediKarti { get; set; }

        public int? AcikCekSenet { get; set; }

        public int? MasrafKarti { get; set; }

        public int? Proje { get; set; }

        public int? MuhasebeSatir12Ay { get; set; }

        public int? DovizliHareket12Ay { get; set; }

        public int? KrediTaksitPlaniSatiri { get; set; }

        public int? GrupKodluMasrafKarti { get; set; }

        /// <summary>
        /// Per-panel status rows, each pairing a HesapSayisi and Bakiye with a separate
        /// TicariBakiye.
        /// </summary>
        public List<PatronHesapPaneliDurumuDto> HesapPanelleri { get; set; }

        public List<string> Notlar { get; set; }
    }

    public sealed class PatronHesapPaneliDurumuDto
    {
        public string Anahtar { get; set; }

        public string Baslik { get; set; }

        public int? HesapSayisi { get; set; }

        public double? Bakiye { get; set; }

        public string SonHareketTarihi { get; set; }

        public double? TicariBakiye { get; set; }
    }
}
