using System;
using MineDor.Core.Bicim;

namespace MineDor.Core.Models;

/// <summary>"Şirket Kasası" — Kasa sayfasındaki kişi listesi satırı.</summary>
/// <param name="AdDurumu">"NET" dışındaki her değer adı şüpheli sayar (bkz. <see cref="AdSupheli"/>).</param>
/// <param name="IseBaslama">Ham tarih metni; görünüm için <see cref="IseBaslamaGosterim"/> kullanılır.</param>
/// <param name="SonHareketTarihi">Ham son hareket tarihi; görünüm için <see cref="SonHareketGosterim"/> kullanılır.</param>
public sealed record SirketKasaPersonel(
    int    Id,
    string Ad,
    string Tip,
    bool   Aktif,
    string AdDurumu,
    string IseBaslama,
    string ExcelSekme,
    string Notlar,
    string Kaynak,
    decimal Bakiye,
    decimal ToplamBorc,
    decimal ToplamAlacak,
    int    HareketSayisi,
    string SonHareketTarihi
)
{
    /// <summary>
    /// Balance text is formatted even when zero or negative, unlike the debit and credit cells of
    /// statement rows.
    /// </summary>
    public string BakiyeMetni       => TrBicim.Para(Bakiye);
    public string ToplamBorcMetni   => TrBicim.Para(ToplamBorc);
    public string ToplamAlacakMetni => TrBicim.Para(ToplamAlacak);
    /// <summary>Ham <see cref="IseBaslama"/> değerinin görünüm biçimi; ham değer değişmez.</summary>
    public string IseBaslamaGosterim     => SirketKasaTarih.Gosterim(IseBaslama);
    /// <summary>Ham <see cref="SonHareketTarihi"/> değerinin görünüm biçimi; ham değer değişmez.</summary>
    public string SonHareketGosterim     => SirketKasaTarih.Gosterim(SonHareketTarihi);
    /// <summary>
    /// Zero counts as non-negative and gets the second colour; only a balance below 0m, e.g. -0,01,
    /// takes the first.
    /// </summary>
    public string BakiyeRenkHex => Bakiye < 0m ? "EF4444" : "1F9D3A";
    /// <summary>
    /// The comparison is ordinal and case-sensitive, so "net", " NET" or a null status all mark the
    /// name doubtful.
    /// </summary>
    public bool   AdSupheli     => !string.Equals(AdDurumu, "NET", StringComparison.Ordinal);
}

/// <summary>Ekstre grid'i satırı.</summary>
public sealed record SirketKasaEkstreSatir(
    long   Id,
    string KaynakTablo,
    string Tarih,
    string Tur,
    string Aciklama,
    decimal Borc,
    decimal Alacak,
    decimal YuruyenBakiye,
    long   DefterSira,
    bool   SupheliTarih,
    string Kaynak,
    bool   Duzenlenebilir
)
{
    /// <summary>Ham <see cref="Tarih"/> değerinin görünüm biçimi; ham değer değişmez.</summary>
    public string TarihGosterim    => SirketKasaTarih.Gosterim(Tarih);
    /// <summary>
    /// Zero or negative debit shows as empty text, so the grid cell stays blank rather than
    /// printing 0,00; only a positive amount is formatted.
    /// </summary>
    public string BorcMetni         => Borc > 0 ? TrBicim.Para(Borc) : "";
    public string AlacakMetni       => Alacak > 0 ? TrBicim.Para(Alacak) : "";
    public string YuruyenBakiyeMetni=> TrBicim.Para(YuruyenBakiye);
    /// <summary>
    /// Exact ordinal match; a differently cased source table name is not treated as a cash-box row.
    /// </summary>
    public bool   KasaSatiri        => KaynakTablo == "KASA";
}
