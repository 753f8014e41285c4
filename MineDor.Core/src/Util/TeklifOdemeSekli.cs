namespace MineDor.Core.Util;

/// <summary>
/// Teklifin «Vade» alanı.
/// </summary>
public static class TeklifOdemeSekli
{
    /// <summary>Seçilen değer boşsa cari vadesi başlangıç önerisi olarak kullanılır.</summary>
    public static string OnDolum(string? secilen, string? cariVade) =>
        secilen?.Trim() is { Length: > 0 } s ? s : (cariVade?.Trim() ?? string.Empty);
}
