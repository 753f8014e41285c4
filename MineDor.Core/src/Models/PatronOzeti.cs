using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// Stok modülü — "Patron Özeti" varlıkları (büyük Kurumsal
/// Ürün Analizi'nin sadeleştirilmiş yolu).
/// Sorgu zamanı tam hesap; kalıcı veri üretilmez.
/// </summary>

/// <summary>
/// Stok Patron Özeti tam sonucu. Miktar/değer/birim toplamları
/// SADECE verileri olan PARAKEY satırlarının SARY toplamıdır; maliyet
/// kapsamının dışındaki her şeye dokunulmaz. Gruplar kesin sayısal
/// limitle kırpılır; KALEMLER SINIRSIZ.
/// </summary>
public sealed record PatronStok(
    string Firma,                      // döngü etiketi veya "Tüm Firmalar (konsolide)"
    bool Konsolide,
    string Baslangic,
    string Bitis,
    string Kirilim,                    // W|M|Q
    double ToplamMiktar,               // PARAKEY satırları SARY toplamı
    IReadOnlyList<PatronStokBirim> Birimler,  // grup iç soyutlama — AYRI gösterilir
    bool CokBirimli,                   // SARVAL>1 VEYA birden fazla birim var
    // Değer katmanı — çoklu birimde de OTOMATİK: alt ölçülerin değeri toplanır,
    // birim uyuşmazlığı yoktur; rakam UI'da HER ZAMAN üst-ölçü kırılımıyla birlikte
    PatronStokDegerDurumu DegerDurumu,
    string DegerAciklamasi,            // kalite güven satırı
    double? ToplamDeger,               // kapsamlı kalemlerin PARAVAL toplamı; yoksa null
    double? MaliyetKuru,               // KUR tablosundan Maliyet sütunu; bilgi düzeyi
    string MaliyetKuruTarihi,          // en son KUR TARIH (yoksa null — '' katılmaz: öncesi/sonrası)
    int MaliyetliKalem,
    int MaliyetsizKalem,
    double MaliyetKapsamOrani,
    // Boyut 3 özeti (SARVER) — aynı sorgu, ikinci birikimli + MSG1 ürüne toplamı.
    // Payda vektörü CısSiparis'ten; CısSiparisFaturaSablonEslestirmesi.md kuralı ZORUNLUDUR.
    double ToplamCiro,                 // Gruplanan ölçünün kapsamlı tüm satırlarının CirPara toplamı (brüt, SK/MSG ürünü)
    double ToplamSatisMiktari,         // Gruplanan ölçünün kapsamlı tüm satırlarının SifMiktar toplamı (SK/MSG ürünü)
    IReadOnlyList<PatronStokGrubu> Gruplar,
    bool GruplarKirpildi,
    IReadOnlyList<PatronStokKalemi> Kalemler,   // ana varlık; LIMIT YOK
    bool KalemlerKirpildi,                      // gelecek asimetri — daima false
    IReadOnlyList<PatronSeriNoktasi> AylikSeri,
    IReadOnlyList<PatronKirilimDoluluk> Doluluk,
    IReadOnlyList<PatronFirmaHatasi> FirmaHatalari,
    // MSG1 grup-içi elenmesi: MSG2 ürün
    // rollup'ı için görünür toplam ciroya MSG2 lineleriyle aynı GUID'de yabancı
    // MSG1 lineleri KATILMAZSA GrpIci=Hariç olanı, KATILIRSA Dahil olanı gösterir
    // (kaynak öğretisi yok). Dördüncü parça
    // KAPALI: bu alan hep null — eleme kaynakların doğru eşleştiği/tekillendiği
    // yerde yapılır (stok zinciri için bkz. dönüşüm motorundaki OZET; uygulama
    // Arama Sonuçları). Varlığı n=2/3 döngüde sıfır alt-dal IN SKIP tespitiyle
    // gösterildi ve kapsamın geniş sorgularında (haftalık, marka konsolide)
    // SAMA==0'dan TEKRAR SAYILAMADI. Ana ciro/adet etkilenmez.
    PatronGrupIci GrupIciElenen = null);  // null: yalnızca kuyruk okunmadıysa

/// <summary>Patron stok sonucunda birim başına toplam (grup içi soyutlama — ASLA sessizce toplanmaz).</summary>
public sealed record PatronStokBirim(string Birim, double Miktar, int KalemSayisi);
