using System.Globalization;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Listedeki carilerin net bakiyesi. Yalnız liste aynı kişinin hesaplarından (ör. 120 ve 320)
/// oluşuyorsa net kart gösterilir; kişi vergi numarasıyla tanınır.
/// </summary>
public sealed record CariNetOzet(bool AyniCari, decimal Net)
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Listedeki etkin bakiyelerin toplamı ve hepsinin aynı kişiye ait olup olmadığı.</summary>
    public static CariNetOzet Hesapla(IReadOnlyList<Cari> cariler) =>
        new(AyniCariMi(cariler), cariler.Sum(c => c.EtkinBakiye));

    /// <summary>
    /// En az iki hesap varsa ve hepsinin vergi numarası dolu ve aynıysa true.
    /// </summary>
    public static bool AyniCariMi(IReadOnlyList<Cari> cariler)
    {
        if (cariler.Count < 2) return false;
        var vergiNo = cariler[0].VergiNo?.Trim();
        if (string.IsNullOrEmpty(vergiNo)) return false;
        return cariler.All(c => string.Equals(c.VergiNo?.Trim(), vergiNo, StringComparison.Ordinal));
    }

    /// <summary>Net bakiyenin yönü: pozitif borç, negatif alacak, sıfır.</summary>
    public BakiyeDurumu NetDurumu => Net > 0 ? BakiyeDurumu.Borclu : Net < 0 ? BakiyeDurumu.Alacakli : BakiyeDurumu.Sifir;

    /// <summary>"₺1.234" — işaret yön etiketinde anlatılır.</summary>
    public string FormatlanmisNet => "₺" + Math.Abs(Net).ToString("N0", Tr);

    public string NetDurumLabel => NetDurumu switch
    {
        BakiyeDurumu.Borclu => "Net borç",
        BakiyeDurumu.Alacakli => "Net alacak",
        _ => "Net sıfır",
    };
}
