namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Fiyatlama ekranının bir geri alma adımı: etiket, değişiklikten önceki vade ve değişen
/// satırların önceki anlık görüntüleri.
/// </summary>
public sealed record FiyatlamaGeriAlimAdimi(
    string Etiket,
    int? VadeGunOverride,
    IReadOnlyList<(FiyatlamaSatirGirdi Satir, FiyatlamaSatirGirdi.Anlik Onceki)> Satirlar);
