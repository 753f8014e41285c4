using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Fabrika sipariş önerisinin bir grup satırı; sayılar metin olarak hazır gelir. Satır
/// açılınca son 12 ayın satış çizgisi görünür.
/// </summary>
public sealed partial class FabrikaSatirGoruntu : ObservableObject
{
    public FabrikaSatirGoruntu(
        string grupAnahtari,
        string grupAd,
        string birim,
        bool birimTutarsiz,
        string aylikOrtText,
        string eldekiText,
        string onayliAcikText,
        string netEldekiText,
        string onerilenText,
        bool onerilenVar,
        string onerilenHex,
        IReadOnlyList<double> son12Ay)
    {
        GrupAnahtari = grupAnahtari;
        GrupAd = grupAd;
        Birim = birim;
        BirimTutarsiz = birimTutarsiz;
        AylikOrtText = aylikOrtText;
        EldekiText = eldekiText;
        OnayliAcikText = onayliAcikText;
        NetEldekiText = netEldekiText;
        OnerilenText = onerilenText;
        OnerilenVar = onerilenVar;
        OnerilenHex = onerilenHex;
        Son12Ay = son12Ay;
        // The search index covers the group name and key, normalized once.
        AramaIndeks = TurkceArama.Normalize(grupAd + " " + grupAnahtari);
    }

    public string GrupAnahtari { get; }
    public string GrupAd { get; }
    public string Birim { get; }

    /// <summary>Grubun kalemleri farklı birimlerde — miktarlar toplanırken uyarı.</summary>
    public bool BirimTutarsiz { get; }

    public string AylikOrtText { get; }
    public string EldekiText { get; }
    public string OnayliAcikText { get; }
    public string NetEldekiText { get; }
    public string OnerilenText { get; }
    public bool OnerilenVar { get; }

    /// <summary>Önerilen miktarın rengi (#RRGGBB).</summary>
    public string OnerilenHex { get; }

    public IReadOnlyList<double> Son12Ay { get; }

    public string AramaIndeks { get; }

    [ObservableProperty]
    public partial bool IsExpanded { get; set; }
}
