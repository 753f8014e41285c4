/*
 * Counts the rows a cari move would change in each area and turns the counts above zero into one
 * readable, comma-joined summary.
 */
using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// Cari taşımasında değişecek satırların sayıları ve okunur özeti.
/// </summary>
public sealed record BelgeCariTasimaEtki(int CariHareket, int StokHareket, int Portfoy, int Siparis, int AppKopya)
{
    public int Toplam => CariHareket + StokHareket + Portfoy + Siparis + AppKopya;

    public string Ozet()
    {
        var p = new List<string>();
        if (CariHareket > 0) p.Add($"{CariHareket} cari hareketi");
        if (StokHareket > 0) p.Add($"{StokHareket} stok satiri");
        if (Portfoy > 0) p.Add($"{Portfoy} portfoy satiri");
        if (Siparis > 0) p.Add($"{Siparis} siparis satiri");
        if (AppKopya > 0) p.Add($"{AppKopya} uygulama kaydi");
        // If no count is above zero, the fixed no-rows text is returned; for example (2,0,0,1,0)
        // gives "2 cari hareketi, 1 siparis satiri".
        return p.Count == 0 ? "değişecek satır yok" : string.Join(", ", p);
    }
}
