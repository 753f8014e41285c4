namespace MineDor.Desktop.Services;

/// <summary>Prim ekranlarında seçili dönem (ay); ekranlar arasında korunur.</summary>
public interface IPrimDonemState
{
    DateOnly? Ay { get; set; }
}
