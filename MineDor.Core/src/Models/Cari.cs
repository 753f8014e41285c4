using System;
using System.Globalization;
using System.Linq;

namespace MineDor.Core.Models;

/// <summary>
/// ERP cari hesap kaydı. Bakiye, durum ve etiket gibi kayda göre hesaplanan değerler tek yerden üretilir.
/// </summary>
public sealed record Cari(
    string Kod,
    string Unvan,
    string Unvan2,
    string Email,
    string CepTel,
    string VergiNo,
    string VergiDairesi,
    string VergiDaireNo,
    string Plasiyer,
    decimal Bakiye,
    string CariDetay,
    string GrupKodu,
    decimal TaslakTutari = 0m)
{
    /// <summary>Türkçe biçimlendirme için tek CultureInfo.</summary>
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Taslak siparişlerin toplam tutarı.</summary>
    public decimal TaslakTutari { get; init; } = TaslakTutari;

    /// <summary>Bakiye'den taslak tutarı düşülmüş etkin bakiye.</summary>
    public decimal EtkinBakiye
        => Bakiye - TaslakTutari;

    /// <summary>Etkin bakiyenin işaretine göre sınıflandırma: >0 Borç, <0 Alacak, =0 sıfır.</summary>
    public BakiyeDurumu BakiyeDurumu
    {
        get
        {
            // Reads the effective balance once so both sign tests compare the same value.
            var etkin = EtkinBakiye;

            // Draft orders lower the balance and can flip its sign. For example, Bakiye 1000 with
            // TaslakTutari 1500 gives -500, which is Alacakli. Decimal comparison has no
            // tolerance, so Sifir applies only when the two amounts are exactly equal.
            // FormatlanmisBakiye drops the sign, so this direction is the only place it survives.
            return etkin > 0 ? Models.BakiyeDurumu.Borclu
                : etkin < 0 ? Models.BakiyeDurumu.Alacakli
                : Models.BakiyeDurumu.Sifir;
        }
    }

    /// <summary>Muhasebe formatı: "₺1.234.567" (Türkçe ayırıcı); negatifse mutlak değer gösterilir, yön ayrı etiketle anlatılır.</summary>
    public string FormatlanmisBakiye
        => "₺" + Math.Abs(EtkinBakiye).ToString("N0", TrCulture);

    /// <summary>Yön etiketi: Borç / Alacak / Sıfır.</summary>
    public string BakiyeDurumuLabel
        => BakiyeDurumu switch
        {
            Models.BakiyeDurumu.Borclu => "Borç",
            Models.BakiyeDurumu.Alacakli => "Alacak",
            _ => "Sıfır",
        };

    /// <summary>
    /// Grup bilgisi varsa "Kod - Grup Adı", yoksa sade "Kod".
    /// </summary>
    public string KodGrupLabel
        => string.IsNullOrEmpty(GrupKodu) ? Kod : $"{Kod} - {CariGrupKodu.GosterimAdi(GrupKodu)}";

    /// <summary>Arama için Unvan + Kod'dan bir kez normalize edilen indeks.</summary>
    public string AramaIndeksi { get; } = TurkceArama.Normalize(Unvan + " " + Kod);

    /// <summary>Dolu vergi daire numarası yoksa null, varsa kırpılmış hali.</summary>
    public string? VergiDaireNoTemiz => string.IsNullOrWhiteSpace(VergiDaireNo)
        ? null
        : VergiDaireNo.Trim();

    /// <summary>
    /// Numaradaki rakam sayısına göre başlık: tam 10 hane ise VKN, 11 hane ise TCKN, aksi halde genel başlık.
    /// </summary>
    public string VergiDaireNoBaslik
        => VergiDaireNoTemiz?.Count(char.IsDigit) switch
        {
            10 => "Vergi No (VKN)",
            11 => "TC Kimlik No",
            _ => "VKN / TCKN",
        };
}
