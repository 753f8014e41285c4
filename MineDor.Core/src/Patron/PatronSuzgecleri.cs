namespace MineDor.Core.Patron;

/// <summary>Kredi taksit listesinin süzgeci: kalan taksitler ya da bütün plan.</summary>
public enum TaksitSuzgeci { Kalanlar, Tumu }

/// <summary>Çek/senet ödeme dökümünün kırılımı.</summary>
public enum OdemeKirilimi { Firma, Banka }

/// <summary>Ödeme formunun denetlenen alanları.</summary>
public enum OdemeFormAlani { Vade, Alacakli, EvrakTuru, Tutar }

/// <summary>Tahsil eksi ödeme farkının yönü.</summary>
public enum FarkYonu { Tahsil, Odeme, Esit }

/// <summary>Pano kartının görünümü.</summary>
public enum KartGorunumu { Normal, Soluk, Hata }

/// <summary>Çubuk grafiğin seri türü.</summary>
public enum CubukTuru { Tek, CiftYonlu, Yigin, Uclu }

/// <summary>Seri bacağının rengi.</summary>
public enum SeriRengi { Marka, Olumlu, Olumsuz, Notr }

/// <summary>Karşılaştırma ve kırılım raporlarının hazır dönemleri.</summary>
public enum RaporDonemi { BuAy, GecenAy, Son3Ay, BuYil }

/// <summary>Ödeme planının tür süzgeci; ay toplamlarındaki çek/senet, taksit ve diğer ayrımıyla.</summary>
public enum OdemeTurSuzgeci { Hepsi, CekSenet, Taksit, Diger }
