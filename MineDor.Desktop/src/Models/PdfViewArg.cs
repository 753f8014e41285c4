using MineDor.Core.Util;

namespace MineDor.Desktop.Models;

/// <summary>Görsel önizleme PdfViewPage'e gider: hangi PDF + başlık.</summary>
public sealed record PdfViewArg(
    string Title,
    byte[] Bytes,
    string Filename,
    /// <summary>Yıl filtresi seçenekleri.</summary>
    IReadOnlyList<int>? YilSecenekleri = null,
    int SeciliYil = 0,
    /// <summary>Seçilen yıl için PDF üretir.</summary>
    Func<int, byte[]>? PdfUret = null,
    bool PanoyaKopyala = false,
    /// <summary>PDF üretecinin async versiyonu — (Yıl, Detaylı, ct) sırasıyla.</summary>
    Func<int, bool, CancellationToken, Task<byte[]>>? PdfUretAsync = null,
    /// <summary>True → detaylı seçeneği sunulur.</summary>
    bool DetayliDestekli = false,
    /// <summary>True → detaylı seçeneği seçili başlar.</summary>
    bool DetayliBaslangic = false,
    bool EnAltaKaydir = false,
    /// <summary>Segmented'ın 2. seçeneğinin etiketi ("Detaylı" default; Renkler için "Renkler").</summary>
    string IkinciSecenekEtiket = "Detaylı",
    /// <summary>Segmented'ın 2. seçeneğinin ipucu metni.</summary>
    string? IkinciSecenekIpucu = null,
    /// <summary>PDF'in yerel dosya yolu.</summary>
    string? YerelDosyaYolu = null,
    /// <summary>True → maliyet seçimi desteklenir.</summary>
    bool MaliyetDestekli = false,
    /// <summary>PDF üretici (maliyet kapsamlı) — (Yıl, Detaylı, MaliyetSeçim, ct) sırasıyla.</summary>
    Func<int, bool, PdfMaliyetSecim, CancellationToken, Task<byte[]>>? PdfUretMaliyetAsync = null,
    /// <summary>Maliyet seçimine göre dosya adını üretir.</summary>
    Func<PdfMaliyetSecim, string>? DosyaAdiUret = null);
