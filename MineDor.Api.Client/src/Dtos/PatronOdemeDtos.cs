/*
 * Wire shapes for a list of dated entries, for removed entries and for three request bodies, plus
 * extension methods that map them to and from the MineDor.Core.Models types. When reading,
 * OdemeVadesi and OdemeDovizi normalize dates and currency codes, blank strings pass through
 * PatronDtoCevirici.BosaNull, and codes are resolved by PatronOdemeKodlari. An active entry with
 * an unreadable due date is dropped and counted into a note. A removed entry is dropped only when
 * it lacks an Id. When writing, IstekDto maps a YeniOdeme and leaves null optional fields out of
 * the JSON.
 */
using System.Globalization;
using System.Text.Json.Serialization;

using MineDor.Core.Models;

namespace MineDor.Api.Client.Dtos;

public sealed class PatronOdemelerDto
{
    public string? Bugun { get; set; }

    public bool? TabloKurulu { get; set; }

    public List<PatronOdemeKalemiDto>? Kalemler { get; set; }

    public List<string>? Notlar { get; set; }

    public string? MikroHatasi { get; set; }

    public PatronOdemeOnerileriDto? Oneriler { get; set; }
}

public sealed class PatronOdemeKalemiDto
{
    public string? Anahtar { get; set; }

    public string? Kaynak { get; set; }

    public int? Id { get; set; }

    public string? Vade { get; set; }

    public string? Alacakli { get; set; }

    public string? EvrakTuru { get; set; }

    public double? Tutar { get; set; }

    public string? DovizKodu { get; set; }

    public string? Banka { get; set; }

    public string? BelgeNo { get; set; }

    public string? BorcluFirma { get; set; }

    public string? Aciklama { get; set; }

    public bool? Gecikmis { get; set; }
}

public sealed class PatronOdemeOnerileriDto
{
    public List<string>? BorcluFirmalar { get; set; }

    public List<string>? Bankalar { get; set; }
}

public sealed class PatronOdemeErisimDto
{
    public bool? Erisim { get; set; }
}

public sealed class PatronOdemeCikarilanlarDto
{
    public List<PatronOdemeCikarilanDto>? Kalemler { get; set; }
}

public sealed class PatronOdemeCikarilanDto
{
    public int? Id { get; set; }

    public string? Anahtar { get; set; }

    public string? Kaynak { get; set; }

    public string? Vade { get; set; }

    public string? Alacakli { get; set; }

    public string? EvrakTuru { get; set; }

    public double? Tutar { get; set; }

    public string? DovizKodu { get; set; }

    public string? Banka { get; set; }

    public string? BelgeNo { get; set; }

    public string? BorcluFirma { get; set; }

    public string? Aciklama { get; set; }

    public string? Durum { get; set; }

    public string? Cikaran { get; set; }

    public string? CikarmaZamani { get; set; }
}

public sealed class PatronOdemeEkleIstekDto
{
    /// <summary>
    /// These have empty defaults rather than null, so Vade, Alacakli and EvrakTuru are always
    /// written, even when empty.
    /// </summary>
    public string Vade { get; set; } = string.Empty;

    public string Alacakli { get; set; } = string.Empty;

    public string EvrakTuru { get; set; } = string.Empty;

    public double Tutar { get; set; }

    /// <summary>
    /// WhenWritingNull drops the property from the serialized JSON instead of writing null.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DovizKodu { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Banka { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? BelgeNo { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? BorcluFirma { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Aciklama { get; set; }
}

public sealed class PatronOdemeCikarIstekDto
{
    public string Anahtar { get; set; } = string.Empty;

    public string Durum { get; set; } = string.Empty;
}

public sealed class PatronOdemeGeriAlIstekDto
{
    public int Id { get; set; }
}

public static class PatronOdemeDtoCevirici
{
    /// <summary>
    /// Builds the note that the list mapping appends, with the count of dropped entries in it.
    /// </summary>
    public static string VadesizKalemNotu(int adet) => $"Vadesi okunamayan {adet} kalem plana alınmadı.";

    /// <summary>
    /// Returns yyyy-MM-dd or null. The value is trimmed and cut to its first 10 characters, so a
    /// timestamp keeps only its leading date part. That part is then parsed exactly in the
    /// invariant culture. A blank value, one that is too short or one with an invalid part such as
    /// month 13 yields null.
    /// </summary>
    public static string? OdemeVadesi(string? ham)
    {
        var deger = ham?.Trim();
        if (string.IsNullOrEmpty(deger))
            return null;

        var tarihParcasi = deger.Length > 10
            ? deger[..10]
            : deger;
        return DateOnly.TryParseExact(tarihParcasi, "yyyy-MM-dd", CultureInfo.InvariantCulture,
                DateTimeStyles.None, out var vade)
            ? vade.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
            : null;
    }

    /// <summary>
    /// Trims and upper-cases the code, so " usd " becomes "USD". Blank, "TL" and "TRY" all become
    /// null, which means those are carried as no code at all.
    /// </summary>
    public static string? OdemeDovizi(string? ham)
    {
        var deger = ham?.Trim().ToUpperInvariant();
        if (string.IsNullOrEmpty(deger))
            return null;

        return deger is "TL" or "TRY" ? null : deger;
    }

    /// <summary>
    /// Returns null when the due date cannot be read, which the list overload counts as a drop. A
    /// blank Anahtar falls back to "t:{Id}" for a Tablo-sourced entry with an Id (Id 42 gives
    /// "t:42"), and to an empty string otherwise. A missing Alacakli becomes "—", Tutar 0 and
    /// Gecikmis false.
    /// </summary>
    public static PatronOdemeKalemi? AlanModeline(this PatronOdemeKalemiDto dto)
    {
        var vade = OdemeVadesi(dto.Vade);
        if (vade is null)
            return null;

        var kaynak = PatronOdemeKodlari.KaynakCozumle(dto.Kaynak);
        var anahtar = BosaNull(dto.Anahtar)
                      ?? (kaynak == OdemeKaynagi.Tablo && dto.Id is { } id ? $"t:{id}" : string.Empty);

        return new PatronOdemeKalemi(
            anahtar,
            kaynak,
            dto.Id,
            vade,
            BosaNull(dto.Alacakli) ?? "—",
            PatronOdemeKodlari.EvrakTuruCozumle(dto.EvrakTuru),
            dto.Tutar ?? 0,
            OdemeDovizi(dto.DovizKodu),
            BosaNull(dto.Banka),
            BosaNull(dto.BelgeNo),
            BosaNull(dto.BorcluFirma),
            BosaNull(dto.Aciklama),
            dto.Gecikmis ?? false);
    }

    public static PatronOdemeler AlanModeline(this PatronOdemelerDto dto)
    {
        // dto itself may be null, since an extension method can run on a null receiver. OfType
        // also skips null list entries.
        var ham = (dto?.Kalemler ?? new List<PatronOdemeKalemiDto>()).OfType<PatronOdemeKalemiDto>().ToList();
        var kalemler = ham.Select(k => k.AlanModeline()).OfType<PatronOdemeKalemi>().ToList();
        // Each null mapping failed on its due date, so the difference counts those. For example, 5
        // raw entries with 2 unreadable dates keep 3 and add a note for 2.
        var vadesiz = ham.Count - kalemler.Count;

        var notlar = (dto?.Notlar ?? new List<string>()).Select(BosaNull).OfType<string>().ToList();
        if (vadesiz > 0)
            notlar.Add(VadesizKalemNotu(vadesiz));

        // Bugun is cut to a date the same way as Vade. TabloKurulu becomes false only when
        // explicitly false; null or a missing dto gives true.
        return new PatronOdemeler(
            Bugun: OdemeVadesi(dto?.Bugun),
            TabloKurulu: dto?.TabloKurulu != false,
            Kalemler: kalemler,
            Notlar: notlar,
            MikroHatasi: BosaNull(dto?.MikroHatasi),
            Oneriler: new PatronOdemeOnerileri(
                Tekil(dto?.Oneriler?.BorcluFirmalar),
                Tekil(dto?.Oneriler?.Bankalar)));
    }

    /// <summary>
    /// A removed entry is kept even when its date is unreadable, with Vade left null. It is dropped
    /// only without an Id, and its key falls back to "t:{Id}" whatever the source.
    /// </summary>
    public static PatronCikarilanOdeme? AlanModeline(this PatronOdemeCikarilanDto dto)
    {
        if (dto.Id is not { } id)
            return null;

        return new PatronCikarilanOdeme(
            id,
            BosaNull(dto.Anahtar) ?? $"t:{id}",
            PatronOdemeKodlari.KaynakCozumle(dto.Kaynak),
            OdemeVadesi(dto.Vade),
            BosaNull(dto.Alacakli) ?? "—",
            PatronOdemeKodlari.EvrakTuruCozumle(dto.EvrakTuru),
            dto.Tutar ?? 0,
            OdemeDovizi(dto.DovizKodu),
            BosaNull(dto.Banka),
            BosaNull(dto.BelgeNo),
            BosaNull(dto.BorcluFirma),
            BosaNull(dto.Aciklama),
            PatronOdemeKodlari.CikarmaDurumuCozumle(dto.Durum),
            BosaNull(dto.Cikaran),
            BosaNull(dto.CikarmaZamani));
    }

    /// <summary>
    /// A null dto or null list gives an empty list. Null entries and entries without an Id are
    /// skipped silently, with no note.
    /// </summary>
    public static IReadOnlyList<PatronCikarilanOdeme> AlanModeline(this PatronOdemeCikarilanlarDto dto) => (dto?.Kalemler ?? new List<PatronOdemeCikarilanDto>())
        .OfType<PatronOdemeCikarilanDto>()
        .Select(k => k.AlanModeline())
        .OfType<PatronCikarilanOdeme>()
        .ToList();

    /// <summary>
    /// Only EvrakTuru is re-encoded, through PatronOdemeKodlari.Kod. Other values are copied as
    /// given, with no date or currency normalization on the way out.
    /// </summary>
    public static PatronOdemeEkleIstekDto IstekDto(this YeniOdeme odeme) => new()
    {
        Vade = odeme.Vade,
        Alacakli = odeme.Alacakli,
        EvrakTuru = PatronOdemeKodlari.Kod(odeme.EvrakTuru),
        Tutar = odeme.Tutar,
        DovizKodu = odeme.DovizKodu,
        Banka = odeme.Banka,
        BelgeNo = odeme.BelgeNo,
        BorcluFirma = odeme.BorcluFirma,
        Aciklama = odeme.Aciklama,
    };

    /// <summary>
    /// Drops entries that BosaNull turns into null, then removes duplicates using ordinal,
    /// case-sensitive comparison while keeping first-seen order.
    /// </summary>
    private static IReadOnlyList<string> Tekil(List<string>? liste) => (liste ?? new List<string>())
        .Select(BosaNull)
        .OfType<string>()
        .Distinct(StringComparer.Ordinal)
        .ToList();

    private static string? BosaNull(string? ham) => PatronDtoCevirici.BosaNull(ham);
}
