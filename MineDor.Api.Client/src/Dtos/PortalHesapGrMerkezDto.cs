using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Portal hesabına eklenmiş bir Mikro merkezinin durum anlık görüntüsü:
/// merkez Mikro tanımında var mı, merkezde hareket var mı.
/// </summary>
public sealed record PortalHesapGrMerkezDto(
    [property: JsonPropertyName("cariKod")] string CariKod = "",
    [property: JsonPropertyName("cariUnvan")] string CariUnvan = "",
    [property: JsonPropertyName("srmrkKodu")] string SrmrkKodu = "",
    [property: JsonPropertyName("mikroTanimindaVar")] bool MikroTanimindaVar = true,
    [property: JsonPropertyName("hareketVar")] bool HareketVar = true)
{
    // Bagli cari kovasi: unvan biliniyorsa once o, bilinmiyorsa ham kod
    public string KovaKimligi =>
        string.IsNullOrWhiteSpace(CariUnvan) ? CariKod : $"{CariUnvan} ({CariKod})";

    /// <summary>Mikro'da yok VEYA hiç hareketi yok.</summary>
    public bool Sorunlu => !MikroTanimindaVar || !HareketVar;

    /// <summary>Mikro'da HİÇ yok (kopma) — "hareketsiz" (yeni merkezde normal) ise false.</summary>
    public bool RozetKritik => !MikroTanimindaVar;

    /// <summary>
    /// An empty badge text when both flags are true means the branch shows no badge; the
    /// missing-from-Mikro text takes precedence over the no-movement text.
    /// </summary>
    public string RozetMetni => MikroTanimindaVar ? (HareketVar ? "" : "HAREKET YOK") : "MİKRO'DA YOK";

    /// <summary>
    /// The tuple switch is exhaustive: (false, _) only catches (false, true) because (false, false)
    /// is matched first, so reordering those arms changes the message.
    /// </summary>
    public string AciklamaMetni => (MikroTanimindaVar, HareketVar) switch
    {
        (true, true) => "",
        (true, false) => "Bu merkezde henüz hareket yok. Yeni açılmış bir merkezse normaldir.",
        (false, false) => "Merkez Mikro'da bulunamadı ve hiç hareketi yok — bağ büyük olasılıkla kopmuş; müşteri boş ekstre görür.",
        (false, _) => "Merkez kodu Mikro'da bulunamadı — kod değişmiş olabilir; müşteri bu merkezin hareketlerini göremez.",
    };
}
