namespace MineDor.Core.Grafik;

/// <summary>
/// Pay grafiğinin çizim türü.
/// </summary>
public enum GrafikTuru
{
    /// <summary>
    /// Member order fixes the underlying integer values, so reordering changes stored or cast
    /// values.
    /// </summary>
    Sutun,
    Ayna,
    Yigin,
    Uclu,
    Cizgi,
    Pay,
}
