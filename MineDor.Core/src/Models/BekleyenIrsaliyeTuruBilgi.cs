namespace MineDor.Core.Models;

/// <summary>
/// Bekleyen işlem türü seçimi (Satış / Ürün İadesi).
/// </summary>
public static class BekleyenIrsaliyeTuruBilgi
{
	/// <summary>
	/// Any value other than Iade maps to "satis".
	/// </summary>
	public static string ApiDegeri(this BekleyenIrsaliyeTuru tur) =>
		tur == BekleyenIrsaliyeTuru.Iade ? "iade" : "satis";

	/// <summary>Satış mı Ürün İadesi mi — başlıklarda kullanılan etiket.</summary>
	public static string Etiket(this BekleyenIrsaliyeTuru tur) =>
		tur == BekleyenIrsaliyeTuru.Iade ? "İade" : "Satış";

	/// <summary>Açık tarih aralığı verilmediğinde kullanılacak varsayılan alt sınır.</summary>
	public static string? Baslangic(this BekleyenIrsaliyeTuru tur)
	{
		// Returns get a fixed early lower bound so old returns still appear without an explicit
		// range.
		if (tur == BekleyenIrsaliyeTuru.Iade)
			return "2020-01-01";
		// Sales get no default lower bound.
		return null;
	}
}
