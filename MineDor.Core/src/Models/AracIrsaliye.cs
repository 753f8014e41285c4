/*
 * Holds one record's totals, counts and optional profit figures, and derives display values from
 * them: a series-number key, a total in Turkish lira format, a title chosen by the GrCari check,
 * and profit flags and text.
 */
using System.Globalization;
using MineDor.Core.Util;

namespace MineDor.Core.Models;

public sealed record AracIrsaliye(
	string Seri,
	int Sira,
	string Tarih,
	string BelgeNo,
	string CariKodu,
	string CariUnvan,
	string Plasiyer,
	decimal GenelToplam,
	decimal ToplamMiktar,
	int SatirSayisi,
	decimal NetTutar = 0,
	decimal? Maliyet = null,
	decimal? Kar = null,
	decimal? KarYuzde = null,
	string? SrmrkKodu = null,
	string? SrmrkIsim = null)
{
	/// <summary>
	/// With Sira 42, an empty Seri gives "42" and Seri "A" gives "A-42".
	/// </summary>
	public string SeriSira => string.IsNullOrEmpty(Seri) ? $"{Sira}" : $"{Seri}-{Sira}";

	public string FormatlanmisGenelToplam => "₺" + GenelToplam.ToString("N0", CultureInfo.GetCultureInfo("tr-TR"));

	public bool GrMu => GrCari.BelgeMi(CariKodu, SrmrkKodu);

	/// <summary>
	/// Each branch uses the name when it is not blank, otherwise the code.
	/// </summary>
	public string Baslik => GrMu
		? (string.IsNullOrWhiteSpace(SrmrkIsim) ? SrmrkKodu : SrmrkIsim)
		: (string.IsNullOrWhiteSpace(CariUnvan) ? CariKodu : CariUnvan);

	public bool KarVar => Kar.HasValue;
	public bool KarPozitif => (Kar ?? 0m) >= 0m;
	public string KarText => AracKarBicim.Etiket(Kar, KarYuzde);
}
