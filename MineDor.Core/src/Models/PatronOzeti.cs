using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// Stok modülü 5. Dalga — "Patron Özeti" varlıkları (büyük Kurumsal
/// Ürün Analizi'nin sadeleştirilmiş yolu; bkz.
/// docs/SPEC_STOKMODULU_DALGA5.md §2, mockup: 2026-04-13-stok-modulu-ui-mockup.html).
/// Sorgu zamanı tam hesap; bu dalgada kalıcı veri üretilmez (ara seviye
/// önbellek — Dalga 6/7).
/// </summary>

/// <summary>
/// Stok Patron Özeti tam sonucu (Dalga 5). Miktar/değer/birim toplamları
/// SADECE verileri olan PARAKEY satırlarının SARY toplamıdır; maliyet
/// kapsamının dışındaki her şeye dokunulmaz (§2.1). Gruplar kesin sayısal
/// limitle kırpılır (§2.4 yazılı istisnası); KALEMLER SINIRSIZ (§2.5).
/// </summary>
public sealed record PatronStok(
    string Firma,                      // döngü etiketi veya "Tüm Firmalar (konsolide)"
    bool Konsolide,
    string Baslangic,
    string Bitis,
    string Kirilim,                    // W|M|Q
    double ToplamMiktar,               // PARAKEY satırları SARY toplamı (§2.1)
    IReadOnlyList<PatronStokBirim> Birimler,  // grup iç soyutlama (§5) — AYRI gösterilir
    bool CokBirimli,                   // SARVAL>1 VEYA birden fazla birim var
    // Değer katmanı — çoklu birimde de OTOMATİK: alt ölçülerin değeri toplanır,
    // birim uyuşmazlığı yoktur; rakam UI'da HER ZAMAN üst-ölçü kırılımıyla birlikte (§5)
    PatronStokDegerDurumu DegerDurumu,
    string DegerAciklamasi,            // kalite güven satırı (§5.2)
    double? ToplamDeger,               // kapsamlı kalemlerin PARAVAL toplamı; yoksa null (§5.1 kural 2)
    double? MaliyetKuru,               // KUR tablosundan Maliyet sütunu; bilgi düzeyi (§5.2)
    string MaliyetKuruTarihi,          // en son KUR TARIH (yoksa null — '' katılmaz: öncesi/sonrası)
    int MaliyetliKalem,
    int MaliyetsizKalem,
    double MaliyetKapsamOrani,
    // Boyut 3 özeti (SARVER) — aynı sorgu, ikinci birikimli + MSG1 ürüne toplamı (§2.2).
    // Payda vektörü CısSiparis'ten; CısSiparisFaturaSablonEslestirmesi.md kuralı ZORUNLUDUR.
    double ToplamCiro,                 // Gruplanan ölçünün kapsamlı tüm satırlarının CirPara toplamı (brüt, SK/MSG ürünü)
    double ToplamSatisMiktari,         // Gruplanan ölçünün kapsamlı tüm satırlarının SifMiktar toplamı (SK/MSG ürünü)
    IReadOnlyList<PatronStokGrubu> Gruplar,
    bool GruplarKirpildi,
    IReadOnlyList<PatronStokKalemi> Kalemler,   // ana varlık; LIMIT YOK (§2.5)
    bool KalemlerKirpildi,                      // KRITIK 1 PERFORMANS ile gelecek asimetri — bu dalgada daima false (§4)
    IReadOnlyList<PatronSeriNoktasi> AylikSeri,
    IReadOnlyList<PatronKirilimDoluluk> Doluluk,
    IReadOnlyList<PatronFirmaHatasi> FirmaHatalari,
    // MSG1 grup-içi elenmesi (Şef talebi 2026-04-30, GERİ ALINTILI): MSG2 ürün
    // rollup'ı için görünür toplam ciroya MSG2 lineleriyle aynı GUID'de yabancı
    // MSG1 lineleri KATILMAZSA GrpIci=Hariç olanı, KATILIRSA Dahil olanı gösterir
    // (kaynak öğretisi yok — bkz. sql-templates DOGRULAMA_NOTU §). Dördüncü parça
    // KAPALI: bu alan hep null — eleme kaynakların doğru eşleştiği/tekillendiği
    // yerde yapılır (stok zinciri için bkz. dönüşüm motorundaki OZET; uygulama
    // Arama Sonuçları). Varlığı n=2/3 döngüde sıfır alt-dal IN SKIP tespitiyle
    // gösterildi ve kapsamın geniş sorgularında (haftalık, marka konsolide)
    // SAMA==0'dan TEKRAR SAYILAMADI (Kısım 2.5 dersi: genele bakarak UYDUM
    // demek yasak; kapsam-dıştı raporu verilir). Ana ciro/adet etkilenmez.
    PatronGrupIci GrupIciElenen = null);  // null: yalnızca kuyruk okunmadıysa

/// <summary>Patron stok sonucunda birim başına toplam (grup içi soyutlama, §5 — ASLA sessizce toplanmaz).</summary>
public sealed record PatronStokBirim(string Birim, double Miktar, int KalemSayisi);
