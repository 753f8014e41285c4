using MineDor.Core.Models;

namespace MineDor.Core.Util;

/// <summary>
/// Çek/Senet kayıtları üzerinde sekme, durum ve arama süzgeçleri. Saf
/// fonksiyonlar; her çağrı yeni (veya aynı) bir liste döndürür.
/// </summary>
public static class CekSenetSuzgec
{
    /// <summary>
    /// Sekmenin kaynağındaki (kasa: portföy, firma: firma çekleri, diğerleri: çıkışlar)
    /// sekme tipine uyan kayıtlar.
    /// </summary>
    public static List<CekSenet> SekmeKayitlari(
        CekSenetSekme sekme,
        IEnumerable<CekSenet> portfoy,
        IEnumerable<CekSenet> cikislar,
        IEnumerable<CekSenet> firmaCekleri)
    {
        // Cash tab reads the portfolio, company tab reads company cheques, and every other tab
        // reads the outgoing list; the type filter then narrows that pool.
        var havuz = sekme.Kasadaki() ? portfoy : sekme.Firma() ? firmaCekleri : cikislar;
        var tip = sekme.Tip();
        return havuz.Where(c => c.Tip == tip).ToList();
    }

    /// <summary>Ödeme durumu ve tarih-tipi/aralık süzgeçleri; kasa sekmesinde durum ve tarih yoktur.</summary>
    public static List<CekSenet> DurumVeTarih(
        List<CekSenet> kayitlar,
        CekSenetSekme sekme,
        int? durumFiltresi,
        CekSenetTarihTipi tarihTipi,
        DateOnly? baslangic,
        DateOnly? bitis)
    {
        // Cash-tab records are returned untouched, so status, date type and range are ignored
        // there.
        if (sekme.Kasadaki()) return kayitlar;

        if (durumFiltresi is int sonpoz)
        {
            kayitlar = kayitlar.Where(c => c.Sonpoz == sonpoz).ToList();
        }

        if (baslangic is not null || bitis is not null)
        {
            // With either bound set, a record whose chosen date cannot be parsed is dropped, not
            // kept.
            kayitlar = kayitlar.Where(c =>
            {
                var tarih = c.ParseTarih(tarihTipi);
                if (tarih is null) return false;
                // Both bounds are inclusive: a date equal to start or end passes.
                if (baslangic is DateOnly b && tarih < b) return false;
                if (bitis is DateOnly d && tarih > d) return false;
                return true;
            }).ToList();
        }

        return kayitlar;
    }

    public static List<CekSenet> Ara(List<CekSenet> kayitlar, string aramaMetni)
    {
        var tokenlar = TurkceArama.Tokenize(aramaMetni);
        // Empty or whitespace-only search text yields no tokens and returns the same list
        // unfiltered; otherwise every token must appear in the search index.
        return tokenlar.Length == 0
            ? kayitlar
            : kayitlar.Where(c => TurkceArama.IcerirHepsi(c.AramaIndeksi, tokenlar)).ToList();
    }
}
