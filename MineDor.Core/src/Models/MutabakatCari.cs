using System.Globalization;

namespace MineDor.Core.Models;

/// <summary>
/// Detay sayfasındaki cari kartının özeti: kod, unvan, tam TL bakiye ve durum
/// etiketi/rengi.
/// </summary>
public sealed record MutabakatCari(string Kod, string Unvan, long Bakiye)
{
    /// <summary>Bakiye biçimi için Türkçe kültür.</summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary><c>#,##0</c> + " ₺" — binlik ayraçlı tam TL, işaretsiz.</summary>
    public string FormatlanmisBakiye => Math.Abs(Bakiye).ToString("#,##0", Tr) + " \u20BA";

    /// <summary>"Borç" / "Alacak" — sıfırda "—".</summary>
    public string Durum => Bakiye == 0 ? "—" : Bakiye > 0 ? "Borç" : "Alacak";

    /// <summary>Durum rengi: borç #EF4444, alacak #1F9D3A, sıfırda ölçülü gri.</summary>
    public string DurumHex => Bakiye > 0 ? "#EF4444" : Bakiye < 0 ? "#1F9D3A" : "#64748B";

    /// <summary>Büyük borç eşiği (2000 TL).</summary>
    public const long Esik2000 = 2000L;

    /// <summary>Görünümün borç işaretini seçebilmesi için.</summary>
    public bool Borclu => Bakiye > 0;

    /// <summary>Görünümün alacak işaretini seçebilmesi için.</summary>
    public bool Alacakli => Bakiye < 0;
}
