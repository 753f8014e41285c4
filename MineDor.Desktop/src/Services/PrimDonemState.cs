namespace MineDor.Desktop.Services;

/// <summary>Prim ekranında seçili dönem (ay).</summary>
public sealed class PrimDonemState : IPrimDonemState
{
    /// <summary>
    /// Null means no month is chosen.
    /// </summary>
    public DateOnly? Ay { get; set; }
}
