using MineDor.Core.Models;

namespace MineDor.Core.Util;

/// <summary>
/// İade edilen faturanın fiyatlarını iade satırlarına aktarma planı: her stok için faturadaki
/// birim fiyat ve iskonto kademeleri (<see cref="TeklifFiyatAktarimi.Coz"/> kuralıyla), aktarılamayanlar
/// nedeniyle.
/// </summary>
public static class IadeFiyatAktarimi
{
    /// <summary>Fiyatı aranacak iade satırı.</summary>
    public sealed record Hedef(string? StokKod, string? Birim);

    /// <summary>Stoka yazılacak fiyat ve kademeler.</summary>
    public sealed record Karar(string StokKod, decimal BirimFiyat, IReadOnlyList<decimal> Kademeler, bool Birlestirildi)
    {
        public decimal NetBirim => new TeklifFiyatAktarimi.Karar(BirimFiyat, Kademeler, Birlestirildi).NetBirim;

        /// <summary>Kademelerin bileşik iskonto yüzdesi (teklif aktarımındakiyle aynı hesap).</summary>
        public decimal BilesikYuzde => new TeklifFiyatAktarimi.Karar(BirimFiyat, Kademeler, Birlestirildi).BilesikYuzde;
    }

    /// <summary>Fiyatı aktarılamayan stok ve nedeni.</summary>
    public sealed record Atlanan(string StokKod, string Neden);

    public sealed record Plan(IReadOnlyList<Karar> Kararlar, IReadOnlyList<Atlanan> Atlananlar)
    {
        public static Plan Bos { get; } = new([], []);

        /// <summary>Stok kodunun kararı (büyük/küçük harf ve baş/son boşluk gözetilmez); yoksa null.</summary>
        public Karar? Bul(string? stokKod) =>
            Kararlar.FirstOrDefault(k => string.Equals(k.StokKod, stokKod?.Trim(), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// "SERİ-SIRA" biçimindeki evrak numarasını ayırır: sondaki rakamlar sıra, öncesi seri
    /// (ayırıcı tire/boşluk atılır). Sonda rakam yoksa null.
    /// </summary>
    public static (string Seri, int Sira)? EvrakCoz(string? evrak)
    {
        var metin = evrak?.Trim() ?? string.Empty;
        var i = metin.Length;
        while (i > 0 && char.IsAsciiDigit(metin[i - 1])) i--;
        if (i == metin.Length || !int.TryParse(metin[i..], out var sira)) return null;
        return (metin[..i].TrimEnd('-', ' ').Trim(), sira);
    }

    /// <summary>
    /// Her hedef stok bir kez planlanır. Faturada yoksa, birimi farklıysa, farklı fiyatlı birden
    /// çok satırı varsa ya da fiyatı aktarılamıyorsa atlanır.
    /// </summary>
    public static Plan Planla(IReadOnlyList<Hedef> hedefler, IReadOnlyList<FaturaSatir> faturaKalemleri)
    {
        ArgumentNullException.ThrowIfNull(hedefler);
        ArgumentNullException.ThrowIfNull(faturaKalemleri);
        var kararlar = new List<Karar>();
        var atlananlar = new List<Atlanan>();
        var bakilan = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var hedef in hedefler)
        {
            var kod = hedef.StokKod?.Trim();
            if (string.IsNullOrEmpty(kod) || !bakilan.Add(kod)) continue;

            var satirlar = faturaKalemleri
                .Where(s => string.Equals(s.StokKodu?.Trim(), kod, StringComparison.OrdinalIgnoreCase))
                .ToList();
            if (satirlar.Count == 0)
            {
                atlananlar.Add(new Atlanan(kod, "Faturada yok."));
                continue;
            }
            if (!string.IsNullOrWhiteSpace(hedef.Birim)
                && satirlar.Any(s => !string.Equals(s.Birim?.Trim(), hedef.Birim.Trim(), StringComparison.OrdinalIgnoreCase)))
            {
                atlananlar.Add(new Atlanan(kod, "Faturadaki birim farklı."));
                continue;
            }

            var cozumler = satirlar
                .Select(s => TeklifFiyatAktarimi.Coz(s.BirimFiyat, Oranlar(s), out var hata) is { } k ? (Karar: k, Hata: (string?)null) : (Karar: null, Hata: hata))
                .ToList();
            var hatalar = cozumler.Where(c => c.Karar is null).Select(c => c.Hata).ToList();
            if (hatalar.Count > 0)
            {
                atlananlar.Add(new Atlanan(kod, hatalar[0] ?? "Fiyat aktarılamıyor."));
                continue;
            }
            var ilk = cozumler[0].Karar!;
            if (cozumler.Any(c => c.Karar!.BirimFiyat != ilk.BirimFiyat || !c.Karar.Kademeler.SequenceEqual(ilk.Kademeler)))
            {
                atlananlar.Add(new Atlanan(kod, "Faturada farklı fiyatlı birden çok satır var."));
                continue;
            }
            kararlar.Add(new Karar(kod, ilk.BirimFiyat, ilk.Kademeler, ilk.Birlestirildi));
        }
        return new Plan(kararlar, atlananlar);
    }

    private static decimal[] Oranlar(FaturaSatir s) =>
        [s.Iskonto1Oran, s.Iskonto2Oran, s.Iskonto3Oran, s.Iskonto4Oran, s.Iskonto5Oran, s.Iskonto6Oran];
}
