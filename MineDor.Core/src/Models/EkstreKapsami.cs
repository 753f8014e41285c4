using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MineDor.Core.Util;

namespace MineDor.Core.Models
{
    /// <summary>
    /// Cari ekstredeki tek bir hareket satırı.
    /// </summary>
    public sealed record CariHareket(
        string? FaturaGuid,           // sh.FaturaGuid
        string FormatlanmisTarih,     // dd.mm.yyyy
        int EvrakTip,                 // sh.EvrakTip (0 alış faturası, 1 tahsilat makbuzu, 63 satış faturası)
        string? Seri,                 // sh.Fisno (Seri SQL'de Fisno olarak doner)
        int Sira,                     // sh.Sira
        string? BelgeNo,              // sh.BelgeNo
        string? Aciklama,             // sh.Aciklama
        string? Cinsi,                // sh.Cinsi (tahsilat odeme yontemi: 0=Nakit,1=Müşteri Çeki,2=Müşteri Senedi,3=Firma Çeki,4=Firma Senedi,19=Kredi Kartı)
        decimal Meblag,               // sh.Meblag
        int Tip,                      // sh.Tip (1 = BORC, aksi ALACAK)
        decimal? Bakiye,              // kumulatif bakiye
        bool IsBorc,                  // (Tip == 1) ? true : false
        decimal? HamBorc,             // ham borc tutari
        decimal? HamAlacak,           // ham alacak tutari
        bool? EBelgeGonderildi,       // sh.EBelgeGonderildi — makbuz (EvrakTip=1) icin null.
        string? CekSenetBorclu = null, // cek/senet borclusu
        string? CekSenetVade = null)  // cek/senet vadesi (ISO yyyy-mm-dd)
    {
        /// <summary>Cari bakiye devir kaydi (client-side suntetik).</summary>
        public const int DevirEvrakTip = -1;

        /// <summary>Gelen taslak fatura (carikarthareketleri; EBelgeGonderildi=0 + EvrakTip=0).</summary>
        public const int GelenTaslakEvrakTip = -2;

        /// <summary>Bekleyen satış iade irsaliyesi.</summary>
        public const int BekleyenIadeEvrakTip = 901;

        /// <summary>
        /// The key is built from type, series, sequence, date and description because no single
        /// column is unique; two rows equal in all five get the same Id.
        /// </summary>
        public string Id => $"{EvrakTip}-{Seri ?? ""}-{Sira}-{FormatlanmisTarih}-{Aciklama ?? ""}";

        /// <summary>
        /// The carry-forward row uses the negative type -1, which no stored document type takes
        /// here, so it is recognised by type alone.
        /// </summary>
        public bool DevirMi => EvrakTip == DevirEvrakTip;

        /// <summary>
        /// This type -2 lets an incoming draft invoice be told apart from a stored purchase
        /// invoice, which also uses type 0.
        /// </summary>
        public bool GelenTaslakMi => EvrakTip == GelenTaslakEvrakTip;

        /// <summary>
        /// IsBorc ise borc, degilse 0.
        /// </summary>
        public decimal Borc => IsBorc ? Meblag : 0m;

        /// <summary>
        /// IsBorc degilse alacak, aksi 0.
        /// </summary>
        public decimal Alacak => IsBorc ? 0m : Meblag;

        /// <summary>
        /// "Alacak" / "Borç" etiketi.
        /// </summary>
        public string TipAciklama => IsBorc ? "Borç" : "Alacak";

        /// <summary>
        /// EvrakTip 0 veya 63 ve EBelgeGonderildi == false ise taslak;
        /// EBelgeGonderildi null (ör. makbuz) ise taslak sayılmaz.
        /// </summary>
        public bool Taslak => (EvrakTip == 0 || EvrakTip == 63) && EBelgeGonderildi == false;

        /// <summary>
        /// An empty badge text is returned when the row is not a draft, so the grid cell stays
        /// blank.
        /// </summary>
        public string TaslakBadge => Taslak ? "TASLAK" : string.Empty;

        /// <summary>
        /// Satış taslağı kuralı:
        /// <code>
        ///   sh.EvrakTip = 63, sh.EBelgeGonderildi = 0
        /// </code>
        /// </summary>
        public bool SatisTaslakMi => EvrakTip == 63 && EBelgeGonderildi == false;

        /// <summary>
        /// Fatura evraki: EvrakTip 0 veya 63.
        /// </summary>
        public bool FaturaEvrakMi => EvrakTip == 0 || EvrakTip == 63;

        /// <summary>
        /// Bekleyen irsaliye: sh.EvrakTip = 13.
        /// </summary>
        public bool BekleyenIrsaliyeMi => EvrakTip == 13;

        /// <summary>
        /// Bekleyen iade: EvrakTip = BekleyenIadeEvrakTip.
        /// </summary>
        public bool BekleyenIadeMi => EvrakTip == BekleyenIadeEvrakTip;

        /// <summary>Ürün detayı açılan belgeler (fatura/irsaliye + bekleyen iade).</summary>
        public bool UrunKalemliBelgeMi => EvrakTip is 0 or 13 or 63 || BekleyenIadeMi;

        /// <summary>
        /// Cari ekstre grid'i için gösterim:
        /// BekleyenIrsaliye (13) ve BekleyenIade — irsaliye kodu ile eş.
        /// </summary>
        public string? AciklamaGosterim =>
            BekleyenIrsaliyeMi || BekleyenIadeMi
                ? BelgeAciklamasi.Gosterim(Aciklama)
                : Aciklama;

        /// <summary>
        /// Fiyat farkı: fatura evraki ve Cinsi = 15.
        /// </summary>
        public bool FiyatFarkiMi =>
            FaturaEvrakMi
            && int.TryParse(Cinsi?.Trim(), out var c)
            && c == 15;

        /// <summary>
        /// Evrak tipinin gösterim adı.
        /// </summary>
        public string EvrakTipAciklama => EvrakTip switch
        {
            -2 => "Gelen Fatura",
            -1 => "Devir",
            0 => "Alış Faturası",
            1 => "Tahsilat Makbuzu",
            13 => "Satış İrsaliyesi",
            31 => "Borç Dekontu",
            32 => "Alacak Dekontu",
            33 => "Virman Dekontu",
            34 => "Gelen Havale",
            35 => "Gönderilen Havale",
            36 => "Serbest Meslek Makbuzu",
            37 => "Cari Virman",
            43 => "Çek İade Giriş",
            44 => "Senet İade Giriş",
            47 => "Çek İade Çıkış",
            48 => "Senet İade Çıkış",
            57 => "Cari Virman",
            61 => "Gider Pusulası",
            63 => "Satış Faturası",
            64 => "Tediye Makbuzu",
            78 => "Senet İade Bordrosu",
            80 => "Çek İade Bordrosu",
            81 => "Teminat Çek İade",
            84 => "Protestolu Senet İade",
            86 => "Karşılıksız Çek İade",
            96 => "Senet Çıkış Bordrosu",
            BekleyenIadeEvrakTip => "Satış İade İrsaliyesi",
            _ => "İşlem",
        };

        /// <summary>
        /// Cinsi kodunun gösterim adı (nakit, müşteri/firma çeki-senedi, dekont, kredi kartı);
        /// bilinmeyen kodda null.
        /// </summary>
        public string? CinsiAciklama =>
            int.TryParse(Cinsi?.Trim(), out var c)
                ? c switch
                {
                    0 => "Nakit",
                    1 => "Müşteri Çeki",
                    2 => "Müşteri Senedi",
                    3 => "Firma Çeki",
                    4 => "Firma Senedi",
                    5 => "Dekont",
                    19 => "Kredi Kartı",
                    41 => "Firma Kredi Kartı",
                    _ => null,
                }
                : null;

        /// <summary>
        /// N0 with tr-TR rounds to whole lira and uses a dot for thousands, so 1234567.89 shows as
        /// "₺1.234.568".
        /// </summary>
        public string FormatlanmisTutar => "₺" + Meblag.ToString("N0", TrCulture);
        /// <summary>
        /// Zero amounts show as empty so a row fills only one of the debit and credit columns;
        /// Meblag itself is not rounded.
        /// </summary>
        public string FormatlanmisBorc => Borc > 0m ? "₺" + Borc.ToString("N0", TrCulture) : string.Empty;
        public string FormatlanmisAlacak => Alacak > 0m ? "₺" + Alacak.ToString("N0", TrCulture) : string.Empty;
        public string FormatlanmisBakiye => BakiyeMetni(Bakiye);

        /// <summary>
        /// Static so a balance that is not tied to one row can be formatted the same way; null
        /// gives an empty string.
        /// </summary>
        public static string BakiyeMetni(decimal? bakiye) =>
            bakiye is { } b ? "₺" + b.ToString("N0", TrCulture) : string.Empty;

        /// <summary>
        /// A sequence of 0 is shown blank rather than as "0".
        /// </summary>
        public string SiraGosterim => Sira == 0 ? string.Empty : Sira.ToString(TrCulture);

        /// <summary>
        /// Çek / senet satırı (Cinsi 1-4) için alt açıklama:
        /// <code>
        ///   Cinsi 1 veya 3 → Çeki, diğeri → Senedi
        ///   Format: vade (dd.mm.yy), borçlu ilk iki kelime (Baslik Case) + Çeki/Senedi
        /// </code>
        /// Diğer Cinsi değerlerinde veya borçlu boşsa null.
        /// </summary>
        public string? CekSenetAltAciklama
        {
            get
            {
                // Only Cinsi 1 to 4 (customer or firm cheque or note) get a caption; surrounding
                // spaces in the code are ignored by the Trim.
                if (!int.TryParse(Cinsi?.Trim(), out var cinsi)
                    || cinsi is < 1 or > 4)
                {
                    return null;
                }

                // Without a readable debtor name there is no caption at all, even when a due date
                // exists.
                var limitli = IlkIkiKelimeBaslikDuzeni(CekSenetBorclu);
                if (string.IsNullOrWhiteSpace(limitli))
                {
                    return null;
                }

                var vadeTr = IsoToGgAaYy(CekSenetVade);
                var tipAd = cinsi is 1 or 3 ? "Çeki" : "Senedi";

                // A missing or unparseable due date is left out instead of leaving an extra space,
                // e.g. "05.03.25 Ahmet Yilmaz Çeki" or just "Ahmet Yilmaz Senedi".
                return string.Join(
                    " ",
                    new[] { vadeTr, limitli, tipAd }
                        .Where(s => !string.IsNullOrEmpty(s)));
            }
        }

        /// <summary>
        /// Cheque or note rows show their caption here; every other row falls back to the raw
        /// description.
        /// </summary>
        public string? DetayAltSatir =>
            CekSenetAltAciklama ?? Aciklama;

        /// <summary>İlk iki kelimeyi alır; her kelimenin ilk harfi büyük, kalanı küçük.</summary>
        private static string? IlkIkiKelimeBaslikDuzeni(string? ham)
        {
            if (string.IsNullOrWhiteSpace(ham))
            {
                return null;
            }

            // A null separator array splits on any whitespace, and RemoveEmptyEntries drops the
            // empty pieces left by repeated spaces, tabs or line breaks.
            var parcalar = ham.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
            if (parcalar.Length == 0)
            {
                return null;
            }

            // Only the first two words are kept, so a long debtor name like "AHMET YILMAZ İNŞAAT
            // LTD" shortens to "Ahmet Yilmaz".
            return string.Join(" ", parcalar.Take(2).Select(BaslikKelime));
        }
        private static string BaslikKelime(string kelime)
        {
            var kucuk = kelime.ToLower(TrCulture);
            if (kucuk.Length == 0)
            {
                return kucuk;
            }

            // Lowering and raising both use tr-TR so dotted and dotless i map correctly; "İSMAİL"
            // becomes "İsmail", not the invariant-culture result.
            var ilk = char.ToUpper(kucuk[0], TrCulture);
            return ilk + kucuk[1..];
        }

        /// <summary>
        /// ISO yyyy-mm-dd → dd.mm.yy.
        /// </summary>
        private static string? IsoToGgAaYy(string? iso)
        {
            if (string.IsNullOrWhiteSpace(iso))
            {
                return null;
            }

            // Only the part before any 'T' is read, so "2024-03-05T00:00:00" is cut to its date;
            // anything that does not split into exactly three dash-separated parts yields null.
            var parts = iso.Split('T')[0].Split('-');
            if (parts.Length != 3)
            {
                return null;
            }

            // The year is cut to its last two digits and month and day are left-padded, so
            // "2025-3-7" becomes "07.03.25".
            var yyyy = parts[0].Length > 2
                ? parts[0][^2..]
                : parts[0];
            var mm = parts[1].PadLeft(2, '0');
            var dd = parts[2].PadLeft(2, '0');
            return string.IsNullOrEmpty(yyyy) || string.IsNullOrEmpty(mm) || string.IsNullOrEmpty(dd)
                ? null
                : $"{dd}.{mm}.{yyyy}";
        }

        /// <summary>
        /// The culture is cached once and shared, so number formatting and casing do not depend on
        /// the machine's current culture.
        /// </summary>
        private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");
    }

    /// <summary>
    /// Cari ekstre gövdesi.
    /// <c>Kesildi</c>: satır tavanına ulaşıldıysa true — cevapta Kesildi bayrağı olarak UI'a akar.
    /// </summary>
    public sealed record EkstreYuklemesi(
        IReadOnlyList<CariHareket> Hareketler,
        bool Kesildi);
}
