namespace MineDor.Core.Models;

/// <summary>
/// Manuel onay bildirimlerimiz. Tarihçe +
/// okunmamış sayı + son görülen zaman tek nesnede birleşir.
/// </summary>
public sealed record OnayBildirimListesi(
    IReadOnlyList<OnayBildirim> Kayitlar,
    int OkunmamisSayi,
    DateTimeOffset? SonGorulenZaman = null
);
