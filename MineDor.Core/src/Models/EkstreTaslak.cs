/*
 * Builds statement PDF rows by merging unconfirmed invoice drafts among confirmed account
 * movements. Yerlestir merges through a caller-supplied key, TarihAnahtari makes that key from a
 * day.month.year text, and PdfSatirlari keeps a running balance over the merged rows.
 */
namespace MineDor.Core.Models;

/// <summary>Ekstre PDF'i için saf birleştirme/sıralama/bakiye mantığı: taslaklar
/// kesinleşmiş kayıtların arasına tarih sırasına göre yerleştirilir.</summary>
public static class EkstreTaslak
{
    /// <summary>Taslakları tarih anahtarına göre kayıtların arasına yerleştirir; tarihi
    /// okunamayan taslaklar kalan tüm kayıtlardan sonra gelir.</summary>
    public static IReadOnlyList<TaslakYerlesimi<T>> Yerlestir<T>(IReadOnlyList<T> kayitlar, IReadOnlyList<GelenBelge> taslaklar, Func<T, string?> siralamaAnahtari)
    {
        if (taslaklar.Count == 0)
        {
            // With no drafts, every record is wrapped in its given order.
            return [.. kayitlar.Select(k => new TaslakYerlesimi<T>.Kayit(k))];
        }

        var siraliKayitAnahtarlari = kayitlar.Select(siralamaAnahtari).ToList();
        // Undated drafts sort after all dated ones; dated keys compare ordinally, which is
        // chronological because the fixed-width key is year, month, day.
        var siraliTaslaklar = taslaklar
            .Select(b => (Belge: b, Anahtar: TarihAnahtari(b.TarihMetni)))
            .OrderBy(x => x.Anahtar is null ? 1 : 0)
            .ThenBy(x => x.Anahtar ?? string.Empty, StringComparer.Ordinal)
            .ToList();

        var sonuc = new List<TaslakYerlesimi<T>>(kayitlar.Count + siraliTaslaklar.Count);
        var kayitIndeksi = 0;
        foreach (var (belge, anahtar) in siraliTaslaklar)
        {
            // An undated draft first flushes every remaining record, so undated drafts end up
            // last.
            if (anahtar is null)
            {
                while (kayitIndeksi < kayitlar.Count)
                {
                    sonuc.Add(new TaslakYerlesimi<T>.Kayit(kayitlar[kayitIndeksi]));
                    kayitIndeksi++;
                }

                sonuc.Add(new TaslakYerlesimi<T>.Taslak(belge));
                continue;
            }

            // Records are taken in their given order, not re-sorted; the scan stops at a null or
            // later record key, so an equal-key record precedes the draft.
            while (kayitIndeksi < kayitlar.Count && siraliKayitAnahtarlari[kayitIndeksi] is { } kayitAnahtari && string.CompareOrdinal(kayitAnahtari, anahtar) <= 0)
            {
                sonuc.Add(new TaslakYerlesimi<T>.Kayit(kayitlar[kayitIndeksi]));
                kayitIndeksi++;
            }

            sonuc.Add(new TaslakYerlesimi<T>.Taslak(belge));
        }

        while (kayitIndeksi < kayitlar.Count)
        {
            sonuc.Add(new TaslakYerlesimi<T>.Kayit(kayitlar[kayitIndeksi]));
            kayitIndeksi++;
        }

        return sonuc;
    }

    /// <summary>"dd.MM.yyyy" → "yyyyMMdd" sıralama anahtarı; biçim uymazsa null döner.</summary>
    public static string? TarihAnahtari(string? trTarih)
    {
        var parcalar = (trTarih ?? string.Empty).Split('.');
        // Only part counts and lengths are checked, not digits; null becomes an empty string, one
        // part, hence null.
        if (parcalar.Length != 3 || parcalar[0].Length != 2 || parcalar[1].Length != 2 || parcalar[2].Length != 4)
        {
            return null;
        }

        return parcalar[2] + parcalar[1] + parcalar[0];
    }

    /// <summary>Bakiye kolonu = yürüyen toplam; taslakların bakiye etkisi kümülatif olarak
    /// bakiyeden düşülür.</summary>
    public static IReadOnlyList<EkstrePdfSatiri> PdfSatirlari(IReadOnlyList<CariHareket> hareketler, IReadOnlyList<GelenBelge> taslaklar, decimal devir)
    {
        var bakiye = devir;
        var taslakKumulativ = 0m;
        var sonuc = new List<EkstrePdfSatiri>();
        foreach (var satir in Yerlestir(hareketler, taslaklar, h => TarihAnahtari(h.FormatlanmisTarih)))
        {
            switch (satir)
            {
                case TaslakYerlesimi<CariHareket>.Kayit(var kayit):
                    // A record's own balance replaces the running one; otherwise 100 + Borc 50 −
                    // Alacak 0 gives 150.
                    bakiye = kayit.Bakiye ?? bakiye + kayit.Borc - kayit.Alacak;
                    sonuc.Add(new EkstrePdfSatiri.Hareket(kayit, bakiye - taslakKumulativ));
                    break;
                case TaslakYerlesimi<CariHareket>.Taslak(var belge):
                    // A draft with effect 20 then shows 130, and later records show their balance
                    // less 20; a draft without effect adds nothing and is flagged uncounted.
                    var bakiyeTl = belge.BakiyeEtkisiTl();
                    taslakKumulativ += bakiyeTl ?? 0;
                    sonuc.Add(new EkstrePdfSatiri.Taslak(belge, bakiye - taslakKumulativ, bakiyeTl.HasValue));
                    break;
            }
        }

        return sonuc;
    }
}
