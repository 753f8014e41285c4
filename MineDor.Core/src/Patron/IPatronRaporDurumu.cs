namespace MineDor.Core.Patron;

/// <summary>
/// Rapor ekranının izlediği yükleme durumu: yükleme bayrağı, hata, veri varlığı ve değişim olayı.
/// </summary>
public interface IPatronRaporDurumu : IDisposable
{
    bool Yukleniyor { get; }
    string? Hata { get; }
    bool VeriVar { get; }
    event EventHandler? Degisti;
    void HatayiKapat();
    void HataBildir(string mesaj);
    Task YukleAsync(bool yenile = false);
}
