/*
 * Extension methods that map a report period to its Turkish label and to a granularity string:
 * "ay" for BuYil, "gun" for every other period.
 */
namespace MineDor.Core.Models;

/// <summary>Rapor dönemi: Bugün, Bu Ay, Bu Yıl</summary>
public static class AracRaporDonemiHelpers
{
	public static string Label(this AracRaporDonemi d) => d switch
	{
		AracRaporDonemi.Gunluk => "Bugün",
		AracRaporDonemi.BuAy => "Bu Ay",
		AracRaporDonemi.BuYil => "Bu Yıl",
		_ => d.ToString()
	};

	public static string Granularite(this AracRaporDonemi d) => d == AracRaporDonemi.BuYil ? "ay" : "gun";
}
