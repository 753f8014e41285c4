using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Bir cariye ait alış faturası (alış iadesi) aday listesi yanıtı.
/// – kesildi true ise sunucu fazla satır gönderdiği için listeyi kesti (uygulama bunu söyler; sessizlik yok)
/// – iadeKalemSayisi: iade kalemlerinin sayısı; ortak kalem taşıyan adaylar durum metninde anılır
/// </summary>
public sealed record IadeFaturaAdaylariYanitDto
{
    [JsonPropertyName("adaylar")]
    public List<IadeFaturaAdayiDto> Adaylar { get; init; } = [];

    [JsonPropertyName("iadeKalemSayisi")]
    public int IadeKalemSayisi { get; init; }

    [JsonPropertyName("kesildi")]
    public bool Kesildi { get; init; }

    /// <summary>
    /// "Seri-No" biçiminde yazılan numarayla tam eşleşen adayı döndürür; yoksa null.
    /// Başı/sonu boşluk, küçük-büyük harf farklı sayılmaz; harf harf eşleşme — "0002" ile "002"
    /// farklı belge.
    /// </summary>
    public IadeFaturaAdayiDto? NumaradanBul(string? no)
    {
        // A null or whitespace-only number yields null without scanning, so an empty search never
        // matches a candidate whose BelgeNo is blank.
        var ara = (no ?? string.Empty).Trim();
        return ara.Length == 0
            ? null
            : Adaylar.FirstOrDefault(a =>
                string.Equals(a.BelgeNo?.Trim(), ara, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Şerit/durum metni için.
    /// <paramref name="ara"/> boşsa liste filtresiz istenmiş demektir.
    /// </summary>
    public string DurumMetni(string? ara)
    {
        var q = (ara ?? string.Empty).Trim();

        // The empty-list message depends on whether a filter was typed: no filter means the
        // customer has no earlier purchase invoice at all.
        if (Adaylar.Count == 0)
        {
            return q.Length == 0
                ? "Bu cariye ait, iade faturasından önceki bir alış faturası bulunamadı. Numarayı elle yazabilirsiniz."
                : $"“{q}” ile eşleşen fatura yok.";
        }

        // When Kesildi is true the count is only what arrived, so the text asks the user to narrow
        // by number instead of claiming a total.
        var eldekiler = Kesildi
            ? $"İlk {Adaylar.Count} fatura gösteriliyor — numara yazarak daraltın."
            : $"{Adaylar.Count} fatura.";

        // The "on top" note appears only if return lines exist and at least one candidate shares a
        // line; otherwise only the count is shown.
        return IadeKalemSayisi > 0 && Adaylar.Any(x => x.OrtakKalem > 0)
            ? eldekiler + " İade kalemlerini taşıyanlar üstte."
            : eldekiler;
    }
}
