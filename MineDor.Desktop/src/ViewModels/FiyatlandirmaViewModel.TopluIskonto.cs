using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MineDor.Desktop.ViewModels;

/// <summary>Toplu iskonto diyaloğundaki fiyat listesi seçeneği: görünen ad ve liste numarası (null: liste değişmez).</summary>
public sealed record TopluIskontoEtiketi(string Ad, int? Kod);

public sealed partial class FiyatlandirmaViewModel
{
    /// <summary>Rolün grubunda fiyat listesi olan ya da listesi beklenen kalem var mı.</summary>
    public bool TopluIskontoTarifeliRolu(string rol) => RolunListeDurumu(rol)?.BolumVar == true;

    /// <summary>
    /// Rolün grubuna sunulan listeler: önce "Liste değişmesin", sonra grubun listeleri. Seçili liste
    /// grubun listelerinde yoksa (önceki gruptan kaldıysa) sona eklenir, seçim görünür kalır.
    /// </summary>
    public IReadOnlyList<TopluIskontoEtiketi> TopluIskontoAyracOzet(string rol, int? seciliListeNo)
    {
        var etiketler = new List<TopluIskontoEtiketi> { new("Liste değişmesin", null) };
        if (RolunListeDurumu(rol) is { } durum)
            etiketler.AddRange(durum.Secenekler.Select(s => new TopluIskontoEtiketi(s.ListeAdi, s.ListeNo)));
        if (seciliListeNo is int no && etiketler.All(e => e.Kod != no))
            etiketler.Add(new TopluIskontoEtiketi(YukluListe(no)?.GosterimAdi ?? $"Liste {no}", no));
        return etiketler;
    }

    /// <summary>Listenin yalın numarası; adı olmayan (adı zaten "Liste n" olan) listede null.</summary>
    public string? TopluIskontoBareMetni(int listeNo) =>
        string.IsNullOrWhiteSpace(YukluListe(listeNo)?.ListeAdi) ? null : listeNo.ToString(CultureInfo.InvariantCulture);

    private TopluIskontoListe.Durum? RolunListeDurumu(string rol) =>
        TopluIskontoGruplari.FirstOrDefault(g => g.Rol == rol) is { } grup ? TopluListeDurumu(grup.OnEkler) : null;

    private MineDor.Core.Models.StokFiyatListe? YukluListe(int listeNo) =>
        _fiyatListeleri.Values.SelectMany(l => l).FirstOrDefault(l => l.ListeNo == listeNo);
}
