using System.Collections.Generic;
using System.Linq;
using MineDor.Core.Util;

namespace MineDor.Core.Models;

/// <summary>
/// Cari Kart sekmesinin "Bilgiler" ızgarasının satırlarını kuran çekirdek kural.
/// </summary>
public static class CariBilgiSatirlari
{
    /// Görünüş sırası: Cari Kodu → Adres → Telefon/Cep → E-posta → Vergi no →
    /// VKN/TCKN → Vergi Dairesi → Plasiyer → Not. Yalnızca değeri olan satırlar
    /// eklenir; boş bir alan ızgarada ölü bir etiket bırakmaz.
    public static IReadOnlyList<CariBilgiSatiri> Olustur(Cari cari, string? adresMetni, string sabitTelefon)
    {
        var satirlar = new List<CariBilgiSatiri>
        {
            new(CariBilgiTuru.Kod, "Cari Kodu", cari.Kod),
        };
        if (!string.IsNullOrEmpty(adresMetni))
        {
            satirlar.Add(new(CariBilgiTuru.Adres, "Adres", adresMetni));
        }

        // Phone rows come right after the address so the documented order holds; the helper may
        // yield zero, one or two rows.
        satirlar.AddRange(TelefonSatirlari(sabitTelefon, cari.CepTel));
        if (!string.IsNullOrEmpty(cari.Email))
        {
            satirlar.Add(new(CariBilgiTuru.EPosta, "E-Posta", cari.Email));
        }

        if (!string.IsNullOrEmpty(cari.VergiNo))
        {
            satirlar.Add(new(CariBilgiTuru.VergiNo, "Vergi No", cari.VergiNo));
        }

        // Trimmed first so a whitespace-only value adds no row, and the shown value carries no
        // padding.
        var kimlik = cari.VergiDaireNo?.Trim();
        if (!string.IsNullOrEmpty(kimlik))
        {
            // Digits are counted, not characters, so spaced or punctuated input still picks a
            // label: 10 digits gives the VKN label, 11 the TC Kimlik label, any other count the
            // combined one.
            var basligi = kimlik.Count(char.IsDigit) switch
            {
                10 => "Vergi No (VKN)",
                11 => "TC Kimlik No",
                _ => "VKN / TCKN",
            };
            satirlar.Add(new(CariBilgiTuru.KimlikNo, basligi, kimlik));
        }

        if (!string.IsNullOrEmpty(cari.VergiDairesi))
        {
            satirlar.Add(new(CariBilgiTuru.VergiDairesi, "Vergi Dairesi", cari.VergiDairesi));
        }

        if (!string.IsNullOrEmpty(cari.Plasiyer))
        {
            satirlar.Add(new(CariBilgiTuru.Plasiyer, "Plasiyer", cari.Plasiyer));
        }

        if (!string.IsNullOrEmpty(cari.CariDetay))
        {
            satirlar.Add(new(CariBilgiTuru.Not, "Notlar", cari.CariDetay));
        }

        return satirlar;
    }

    /// <summary>
    /// Sabit ve Cep alanlarını ayrı satırlar olarak getirir; ikisi aynı numaraysa
    /// Sabit satırı atlanır — aynı numarayı iki kez göstermek yinelemedir.
    /// </summary>
    private static IEnumerable<CariBilgiSatiri> TelefonSatirlari(string? sabit, string? cep)
    {
        string? sabitNo = RakamliMi(sabit) ? sabit!.Trim() : null;
        string? cepNo = RakamliMi(cep) ? cep!.Trim() : null;
        // Compared after TelefonNo.Normalize so different spellings of one number count as the
        // same; the raw trimmed text is still what gets shown.
        bool ayniNumara = sabitNo != null && cepNo != null
            && TelefonNo.Normalize(sabitNo) == TelefonNo.Normalize(cepNo);

        // When both numbers match, only the Cep row is kept.
        if (sabitNo != null && !ayniNumara)
        {
            yield return new(CariBilgiTuru.Telefon, "Telefon", TelefonNo.Gosterim(sabitNo));
        }

        if (cepNo != null)
        {
            yield return new(CariBilgiTuru.CepTelefonu, "Cep Telefonu", TelefonNo.Gosterim(cepNo));
        }
    }

    /// <summary>
    /// A value with no digit at all yields no phone row.
    /// </summary>
    private static bool RakamliMi(string? s) => !string.IsNullOrWhiteSpace(s) && s.Any(char.IsDigit);
}
