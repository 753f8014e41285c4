namespace MineDor.Desktop.ViewModels;

/// <summary>Fiyatlama kağıdının geçmişindeki bir revizyon satırı; metinler hazır gelir.</summary>
public sealed record FiyatlamaRevizyonSatiri(int RevizyonNo, string Aksiyon, string AltBilgi, string ToplamTutarText)
{
    public string NoText => $"#{RevizyonNo}";
}
