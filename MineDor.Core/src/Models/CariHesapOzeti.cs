using System.Globalization;
using MineDor.Core.Bicim;
using MineDor.Core.Util;

namespace MineDor.Core.Models;

/// <summary>
/// Cari hesap özeti: fatura ve ödeme belgeleri ile faturalanmamış, diğer ve devir netleri.
/// Net pozitifse borç, negatifse alacak yönündedir.
/// </summary>
public sealed record CariHesapOzeti(
    int FaturaBelgeSayisi,
    decimal FaturaNet,
    int OdemeBelgeSayisi,
    decimal OdemeNet,
    decimal BekleyenNet,
    decimal DigerNet,
    decimal DevirNet,
    bool KesintiNotu,
    string? ListeBaslangici,
    int YuklenenSatirSayisi)
{
    /// <summary>Ekstre isteğinin satır tavanı (en fazla 2000 hareket yüklenir).</summary>
    public const int SatirTavani = 2000;

    /// <summary>Ham yanıt tavana ulaştıysa liste kesilmiştir.</summary>
    public static bool KesildiMi(int hamSatirSayisi) => hamSatirSayisi >= SatirTavani;

    /// <summary>
    /// Gruplardan özet: filtre günü verilmişse o günden önceki belgeler devire katılır. Liste
    /// kesildiyse ve güncel bakiye biliniyorsa listenin öncesi de devire eklenir. Hiç grup ve
    /// bakiye yoksa (hesap yok) null.
    /// </summary>
    public static CariHesapOzeti? Hesapla(IReadOnlyList<HareketGrubu> gruplar, bool kesildi, decimal? guncelBakiye, DateOnly? filtre)
    {
        ArgumentNullException.ThrowIfNull(gruplar);
        if (gruplar.Count == 0 && guncelBakiye is null) return null;

        int faturaSayisi = 0, odemeSayisi = 0;
        decimal fatura = 0, odeme = 0, bekleyen = 0, diger = 0, devir = 0;
        foreach (var g in gruplar)
        {
            if (g.Tur == HareketGrubuTuru.Devir || (filtre is { } f && g.Tarih is { } t && t < f))
            {
                devir += g.Net;
                continue;
            }
            switch (g.Tur)
            {
                case HareketGrubuTuru.Fatura: faturaSayisi++; fatura += g.Net; break;
                case HareketGrubuTuru.Odeme: odemeSayisi++; odeme += g.Net; break;
                case HareketGrubuTuru.Bekleyen: bekleyen += g.Net; break;
                default: diger += g.Net; break;
            }
        }

        // Kesilen listenin öncesindeki hareketler güncel bakiyeden geri hesaplanır.
        if (kesildi && guncelBakiye is { } bakiye) devir += bakiye - gruplar.Sum(g => g.Net);

        var ilk = gruplar.Where(g => g.Tarih is not null).Select(g => g.Tarih!.Value).DefaultIfEmpty().Min();
        return new CariHesapOzeti(
            faturaSayisi, fatura, odemeSayisi, odeme, bekleyen, diger, devir,
            kesildi,
            ilk == default ? null : TrBicim.Tarih(ilk),
            gruplar.Sum(g => g.SatirSayisi));
    }
}

/// <summary>Hesap özetindeki belge grubunun türü.</summary>
public enum HareketGrubuTuru { Fatura, Odeme, Bekleyen, Diger, Devir }

/// <summary>
/// Aynı belgeye (evrak tipi, seri, sıra, tarih) ait hareket satırlarının toplamı.
/// </summary>
public sealed record HareketGrubu(HareketGrubuTuru Tur, DateOnly? Tarih, decimal Net, int SatirSayisi)
{
    /// <summary>Hareketleri belge belge gruplar; sıra korunur.</summary>
    public static IReadOnlyList<HareketGrubu> Hesapla(IReadOnlyList<CariHareket> kronolojik)
    {
        ArgumentNullException.ThrowIfNull(kronolojik);
        return kronolojik
            .GroupBy(h => (h.EvrakTip, h.Seri, h.Sira, h.FormatlanmisTarih))
            .Select(g => new HareketGrubu(
                Turu(g.First()),
                DateOnly.TryParseExact(g.Key.FormatlanmisTarih, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var t) ? t : null,
                g.Sum(h => h.Borc - h.Alacak),
                g.Count()))
            .ToList();
    }

    private static HareketGrubuTuru Turu(CariHareket h) =>
        h.DevirMi ? HareketGrubuTuru.Devir
        : h.FaturaEvrakMi ? HareketGrubuTuru.Fatura
        : h.BekleyenIrsaliyeMi || h.BekleyenIadeMi ? HareketGrubuTuru.Bekleyen
        : Makbuz.EvrakTipleri.Contains(h.EvrakTip) ? HareketGrubuTuru.Odeme
        : HareketGrubuTuru.Diger;
}
