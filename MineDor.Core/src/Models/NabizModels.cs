/*
 * Defines immutable records that carry the Nabız tab's data: a per-series e-İrsaliye card, plus
 * snapshots of online users and today's totals. NabizEIrsaliye stores raw counts through its
 * constructor. Computed properties turn those counts into display strings and two problem flags,
 * and Deconstruct returns every value in constructor order.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MineDor.Core.Models;

/// <summary>
/// Nabız sekmesinin e-İrsaliye kartı: seri başına bekleyen, yaşı aşan, sıra
/// kayması ve boşluk sayımları ile bunların ekranda gösterilen metin formları.
/// </summary>
public sealed record NabizEIrsaliye
{
    /// <summary>
    /// BoslukEsigi is optional and defaults to null; with null, BarajMetni falls back to a single
    /// shared starting row for both counts.
    /// </summary>
    public NabizEIrsaliye(string Seri, int Bekleyen, int YasiAsan, int EsikSaat,
        int? SiradakiSira, int? EnEskiSaat, int SiraUyumsuz, DateTime? SonGonderimYerel,
        int Bosluk, int? BarajSira, bool Otomatik, int? BoslukEsigi = null)
    {
        this.Seri = Seri; this.Bekleyen = Bekleyen; this.YasiAsan = YasiAsan;
        this.EsikSaat = EsikSaat; this.SiradakiSira = SiradakiSira; this.EnEskiSaat = EnEskiSaat;
        this.SiraUyumsuz = SiraUyumsuz; this.SonGonderimYerel = SonGonderimYerel;
        this.Bosluk = Bosluk; this.BarajSira = BarajSira; this.Otomatik = Otomatik;
        this.BoslukEsigi = BoslukEsigi;
    }

    public string Seri { get; init; }
    public int Bekleyen { get; init; }
    public int YasiAsan { get; init; }
    public int EsikSaat { get; init; }
    public int? SiradakiSira { get; init; }
    public int? EnEskiSaat { get; init; }
    public int SiraUyumsuz { get; init; }
    public DateTime? SonGonderimYerel { get; init; }
    public int Bosluk { get; init; }
    public int? BarajSira { get; init; }
    public bool Otomatik { get; init; }
    public int? BoslukEsigi { get; init; }

    // ── Satırda zaten gösterilenlerin METİN formu + türetilenler ──
    public string ModMetni => Otomatik ? $"{Seri} · otomatik gönderim" : $"{Seri} · Mikro'dan elle gönderiliyor";

    /// <summary>
    /// Worked example: with BarajSira 100 and BoslukEsigi 150, two separate starts are shown; if
    /// BoslukEsigi is null or at most 100, only row 100 is shown for both counts; if BarajSira is
    /// null, the undefined text is used whatever BoslukEsigi holds.
    /// </summary>
    public string BarajMetni => BarajSira is { } b
        ? (BoslukEsigi is { } e && e > b
            ? $"Sıra sayımı {b}, boşluk sayımı {e} sırasından itibaren"
            : $"Sıra/boşluk sayımları {b} sırasından itibaren")
        : "Baraj tanımsız — sayımlar tüm seriyi kapsıyor";

    public string BekleyenMetni => $"{Bekleyen} bekleyen";
    /// <summary>
    /// The age threshold in hours (EsikSaat) is shown next to the over-age count, so the number
    /// reads against the limit it was counted with.
    /// </summary>
    public string YasiAsanMetni => $"{YasiAsan} · {EsikSaat} saati aştı";
    public string SiradakiMetni => SiradakiSira is { } s ? $"Sıradaki: {s}" : "Sıradaki: —";

    /// <summary>
    /// Below 24 hours the age is shown in hours; otherwise integer division gives whole days, so 50
    /// hours shows as 2 days with the remainder dropped.
    /// </summary>
    public string EnEskiMetni => EnEskiSaat is null ? "En eski: —"
        : EnEskiSaat < 24 ? $"En eski: {EnEskiSaat} sa" : $"En eski: {EnEskiSaat / 24} gün";

    public string SiraUyumsuzMetni => $"{SiraUyumsuz} sıra kayması";
    public string BoslukMetni => $"{Bosluk} boşluk";
    /// <summary>
    /// The time is formatted as day.month and hour:minute with no year, so it only reads correctly
    /// for recent sends.
    /// </summary>
    public string SonGonderimMetni => SonGonderimYerel is { } t ? $"Son gönderim: {t:dd.MM HH:mm}" : "Son gönderim: —";

    // ── Kartın sorun bayrakları ──
    public bool HizaSorunu => SiraUyumsuz > 0 || Bosluk > 0;

    /// <summary>
    /// True as soon as one pending document is older than the EsikSaat threshold.
    /// </summary>
    public bool YasSorunu => YasiAsan > 0;

    /// <summary>
    /// The out parameters follow the constructor's order, so positional deconstruction lines up
    /// with construction.
    /// </summary>
    public void Deconstruct(out string Seri, out int Bekleyen, out int YasiAsan, out int EsikSaat,
        out int? SiradakiSira, out int? EnEskiSaat, out int SiraUyumsuz, out DateTime? SonGonderimYerel,
        out int Bosluk, out int? BarajSira, out bool Otomatik, out int? BoslukEsigi)
    {
        Seri = this.Seri; Bekleyen = this.Bekleyen; YasiAsan = this.YasiAsan;
        EsikSaat = this.EsikSaat; SiradakiSira = this.SiradakiSira; EnEskiSaat = this.EnEskiSaat;
        SiraUyumsuz = this.SiraUyumsuz; SonGonderimYerel = this.SonGonderimYerel;
        Bosluk = this.Bosluk; BarajSira = this.BarajSira; Otomatik = this.Otomatik;
        BoslukEsigi = this.BoslukEsigi;
    }
}

/// <summary>
/// Nabız sekmesinin "şimdi" anlık kartı: online kullanıcı sayısı ve listesi.
/// </summary>
public sealed record NabizSimdi(int OnlineSayi, IReadOnlyList<NabizOnlineKullanici> Kullanicilar);

/// <summary>
/// Online kullanıcılar listesinin bir satırı.
/// </summary>
public sealed record NabizOnlineKullanici(int KullaniciId, string KullaniciAdi, string AdSoyad, string SonAktiviteUtc);

/// <summary>
/// Nabız'ın BUGÜN kartı.
/// </summary>
public sealed record NabizBugun(int AktifKullanici, int ToplamCagri, int HataSayisi);
