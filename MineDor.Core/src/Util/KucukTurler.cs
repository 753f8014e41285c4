namespace MineDor.Core.Util;

/// <summary>Kimlik numarasının türü: VKN (10 hane), TCKN (11 hane) ya da geçersiz.</summary>
public enum VergiNoTipi { Gecersiz, Vkn, Tckn }

/// <summary>Ünvandan türetilen şirket türü (şahıs / limited / anonim).</summary>
public enum SirketTuruKovasi { Belirtilmemis, Sahis, TuzelLtd, TuzelAnonim }

/// <summary>Giriş hatası sınıflandırmasının kararı.</summary>
public enum GirisHatasiKarari { TekrarDene, ElleTekrarDene, KimlikGecersiz }

/// <summary>Excel hücresinin sayı biçimi.</summary>
public enum XlsxBicim { Genel, Sayi, Miktar, Fiyat, Para, Tarih }

/// <summary>Excel hücresinin yatay hizası.</summary>
public enum XlsxHiza { Sol, Sag }

/// <summary>
/// <see cref="SatirGirdiCollection{T}"/> satırı: değiştiğinde <see cref="Degisti"/> ile haber verir.
/// </summary>
public interface ISatirGirdi
{
    event EventHandler Degisti;
}
