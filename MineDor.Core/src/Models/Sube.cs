namespace MineDor.Core.Models;

/// <summary>Logo şubesi (SUBE tablosu).</summary>
public sealed record Sube(int No, string Ad)
{
    /// <summary>
    /// Display label joining number and name with an em dash, for example 3 and "Merkez" give "3 —
    /// Merkez". An empty name still leaves the dash.
    /// </summary>
    public string Etiket => $"{No} — {Ad}";
}
