namespace MineDor.Desktop.Services;

/// <summary>Teklif ekranının açılışta seçilecek sekmesi.</summary>
public sealed class TeklifEkraniState : ITeklifEkraniState
{
    /// <summary>
    /// Null means no tab is forced on open.
    /// </summary>
    public int? AcilisSekmesi { get; set; }
}
