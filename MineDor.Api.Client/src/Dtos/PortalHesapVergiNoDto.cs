using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Bir portal hesabına bağlanmış vergi numarası ve bu vergi numarasına açılmış cariler.
/// Cariler istege bagli — bos/eksik ise acilan cari bulunmuyor demektir.
/// </summary>
public sealed record PortalHesapVergiNoDto(
    [property: JsonPropertyName("vergiNo")] string VergiNo = "",
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("cariler")] List<PortalHesapCariDto>? Cariler = null)
{
    /// <summary>
    /// A missing or null list from JSON becomes an empty list, so Count and FirstOrDefault below
    /// never see null.
    /// </summary>
    public IReadOnlyList<PortalHesapCariDto> AcilanCariler => Cariler ?? new List<PortalHesapCariDto>();

    // Ozet satiri: cari sayisi, ilk carinin unvani, kalan sayi ve aciklama
    public string Ozet
    {
        get
        {
            // With three accounts, the first titled "Abc", and a note " x ", the result is "3 cari
            // · Abc +2 · x".
            var sb = new StringBuilder($"{AcilanCariler.Count} cari");
            var ilk = AcilanCariler.FirstOrDefault()?.CariUnvan;
            // The first title is skipped when empty, but the count and the "+N" remainder are
            // still shown.
            if (!string.IsNullOrEmpty(ilk)) sb.Append(" · ").Append(ilk);
            if (AcilanCariler.Count > 1) sb.Append(" +").Append(AcilanCariler.Count - 1);
            if (!string.IsNullOrWhiteSpace(Aciklama)) sb.Append(" · ").Append(Aciklama.Trim());
            return sb.ToString();
        }
    }
};
