using MineDor.Core.Auth;
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>Patron Paneli'nin açılabilirlik kararı.</summary>
public static class PatronAcilisi
{
    /// <summary>Kullanıcı için Patron Paneli menüsünde gösterilsin mi?</summary>
    public static bool PanoyaAcilir(string rol, IReadOnlySet<string> engellenenIslemler, bool derinBaglantiVar, bool modulKapali = false) =>
        !derinBaglantiVar && !modulKapali && RolKapilari.PatronPanoErisimi(rol) &&
        !(engellenenIslemler?.Contains(IslemId.PatronPano.Key()) ?? false);
}
