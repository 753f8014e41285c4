namespace MineDor.Desktop.ViewModels;

/// <summary>Kart tahsilat ekranının dönemi (sekme etiketleri bu adlarla eşleşir).</summary>
public enum KartPeriyot { Gun, Ay, Yil }

/// <summary>Makbuz döküm sayfasının argümanı: ISO tarih aralığı (yyyy-MM-dd), banka kodu ve başlık.</summary>
public sealed record KartMakbuzArg(string Baslangic, string Bitis, string BankaKod, string Baslik);
