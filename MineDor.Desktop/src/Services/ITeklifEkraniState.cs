namespace MineDor.Desktop.Services;

/// <summary>Teklif ekranının açılışta seçilecek sekmesi.</summary>
public interface ITeklifEkraniState
{
    int? AcilisSekmesi { get; set; }
}
