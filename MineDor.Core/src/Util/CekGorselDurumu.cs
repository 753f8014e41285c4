/*
 * Holds the state of the image section of a cheque/note form as an immutable record. Every
 * transition returns a changed copy through `with` and leaves the original untouched. The three
 * busy flags Yukleniyor, Isleniyor and Paylasiliyor together make up Kilitli, which turns off the
 * add, delete and share actions. Starting any operation clears both banners, showing an error
 * clears the info banner, and BilgiGoster clears the error. The read-only properties at the end
 * derive what the UI shows: spinners, gallery, empty-state text and counter.
 */
using System.Linq;
using MineDor.Core.Models;

namespace MineDor.Core.Util;

/// <summary>
/// Çek · Senet form düzenleyicinin GÖRSELLER bölümünün durumu ve yan-etkisiz geçişleri.
/// <para>
/// <b>Yukleniyor</b> (ilk yükleme) · <b>Isleniyor</b> (tek görsel işlemi: Ekle/Sil) · <b>Paylasiliyor</b> (paylaşım) ·
/// <b>Gorseller</b> (bütünle yer değiştiren liste) · <b>Hata</b> (ortak hata bandı) · <b>Bilgi</b> (kısa bilgi bandı).
/// </para></summary>
public sealed record CekGorselDurumu
{
    // Hata metni asla boş banner'a indirilmez.
    private const string GenelHata = "İşlem tamamlanamadı.";

    public bool Yukleniyor { get; init; }

    public bool Isleniyor { get; init; }

    public IReadOnlyList<CekGorsel> Gorseller { get; init; }

    public string? Hata { get; init; }

    public bool Paylasiliyor { get; init; }

    public string? Bilgi { get; init; }

    /// <summary>
    /// A new state starts as loading with an empty list, so GaleriGorunur is false and BosMetni
    /// stays empty until Yuklendi or YuklemeHatasi runs.
    /// </summary>
    public CekGorselDurumu()
    {
        Yukleniyor = true;
        Gorseller = Array.Empty<CekGorsel>();
    }

    // --- geçişler (yan-etkisiz) ---

    public CekGorselDurumu YuklemeBasladi() => this with { Yukleniyor = true, Hata = null, Bilgi = null };

    /// <summary>
    /// Hata and Bilgi are left unchanged here, so an earlier error is cleared only if
    /// YuklemeBasladi ran before this call.
    /// </summary>
    public CekGorselDurumu Yuklendi(IReadOnlyList<CekGorsel> liste) => this with { Yukleniyor = false, Gorseller = liste };

    public CekGorselDurumu YuklemeHatasi(string? hata)
        => this with { Yukleniyor = false, Hata = HataMetniYap(hata), Bilgi = null };

    public CekGorselDurumu IslemBasladi() => this with { Isleniyor = true, Hata = null, Bilgi = null };

    // Yeni liste atanır; mevcut listeye eleman eklenmez.
    public CekGorselDurumu Eklendi(CekGorsel yeni)
        => this with { Isleniyor = false, Gorseller = Gorseller.Concat([yeni]).ToList() };

    /// <summary>
    /// Every image with a matching Id is dropped. An unknown id still ends the operation and yields
    /// an equal but new list.
    /// </summary>
    public CekGorselDurumu Silindi(string id)
        => this with { Isleniyor = false, Gorseller = Gorseller.Where(g => g.Id != id).ToList() };

    public CekGorselDurumu IslemHatasi(string? hata)
        => this with { Isleniyor = false, Hata = HataMetniYap(hata), Bilgi = null };

    /// <summary>
    /// The busy flags are not touched, so this only swaps the banner while any running operation
    /// continues.
    /// </summary>
    public CekGorselDurumu HataGoster(string? hata) => this with { Hata = HataMetniYap(hata), Bilgi = null };

    public CekGorselDurumu HataKapat() => this with { Hata = null };

    // --- Paylaş (WhatsApp) geçişleri ---

    public CekGorselDurumu PaylasimBasladi() => this with { Paylasiliyor = true, Hata = null, Bilgi = null };

    /// <summary>
    /// An existing Hata is kept; it was already cleared by PaylasimBasladi when sharing started.
    /// </summary>
    public CekGorselDurumu PaylasimBitti(string? bilgi) => this with { Paylasiliyor = false, Bilgi = BilgiMetniYap(bilgi) };

    public CekGorselDurumu PaylasimHatasi(string? hata)
        => this with { Paylasiliyor = false, Hata = HataMetniYap(hata), Bilgi = null };

    public CekGorselDurumu BilgiGoster(string? bilgi) => this with { Bilgi = BilgiMetniYap(bilgi), Hata = null };

    public CekGorselDurumu BilgiKapat() => this with { Bilgi = null };

    // Boş/boşluk hata metni yerine genel metin gösterilir.
    private static string HataMetniYap(string? hata)
        => string.IsNullOrWhiteSpace(hata) ? GenelHata : hata;

    // Bilgi bandı BOŞ metinle otomatik kapanır.
    private static string? BilgiMetniYap(string? bilgi)
        => string.IsNullOrWhiteSpace(bilgi) ? null : bilgi;

    // --- erişimciler ---

    public int Sayi => Gorseller.Count;

    public bool ListeBos => Gorseller.Count == 0;

    public bool Kilitli => Yukleniyor || Isleniyor || Paylasiliyor;

    /// <summary>
    /// This is true while the count is below MaksGorsel, which is 8: 7 images allow another, 8 do
    /// not.
    /// </summary>
    public bool EklenebilirMi => CekGorselKurallari.Eklenebilir(Gorseller.Count);

    public bool EkleAktif => EklenebilirMi && !Kilitli;

    public bool SilAktif => !ListeBos && !Kilitli;

    public bool PaylasAktif => !ListeBos && !Kilitli;

    public bool LimitNotuGorunur => !EklenebilirMi;

    public string LimitNotu => CekGorselKurallari.LimitNotu;

    public bool HataVar => !string.IsNullOrWhiteSpace(Hata);

    public string HataMetni => Hata ?? string.Empty;

    public bool BilgiVar => !string.IsNullOrWhiteSpace(Bilgi);

    public string BilgiMetni => Bilgi ?? string.Empty;

    // Liste boşsa «Tekrar dene», liste ekrandaysa «Tamam».
    public string HataDugmesiMetni => ListeBos ? "Tekrar dene" : "Tamam";

    public bool SpinnerGorunur => Yukleniyor;

    public bool IslemSpinneriGorunur => Isleniyor || Paylasiliyor;

    public bool GaleriGorunur => !Yukleniyor && !ListeBos;

    /// <summary>
    /// This is non-empty only after loading finishes with no images. The text tells an error-free
    /// empty list apart from a failed load. For example, YuklemeHatasi on a fresh state gives
    /// "Görseller alınamadı.".
    /// </summary>
    public string BosMetni => (!Yukleniyor && ListeBos)
        ? (!HataVar ? "Bu çeke henüz görsel eklenmedi." : "Görseller alınamadı.") : string.Empty;

    public bool BosMetniGorunur => BosMetni.Length > 0;

    /// <summary>
    /// The count is reported only when loading is finished and no error banner is showing, so a
    /// failed load is not announced as zero images.
    /// </summary>
    public bool SayiBildirilebilir => !Yukleniyor && !HataVar;

    /// <summary>
    /// The index is clamped into range and shown one-based. For example, index 5 with 3 images
    /// gives "3 / 3", and an empty list gives an empty string.
    /// </summary>
    public string Sayac(int seciliIndeks) => CekGorselKurallari.SayfaSayaci(seciliIndeks, Gorseller.Count);
}
