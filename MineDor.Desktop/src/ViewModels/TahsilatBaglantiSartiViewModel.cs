using System.Net;

using CommunityToolkit.Mvvm.ComponentModel;

using Refit;

using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Bağlantı Şartı penceresinin görünüm modeli: makbuz detayı, Mikro notu,
/// kesim künyesi ve makbuz PDF'i.
/// </summary>
public sealed partial class TahsilatBaglantiSartiViewModel : ObservableObject
{
    private readonly ITahsilatMakbuzService _service;
    private long _makbuzId;

    /// <summary>
    /// Makbuz PDF'ini indiren istek; tekrar çağrılarda aynı istek paylaşılır.
    /// </summary>
    private Task<byte[]?>? _pdfIsi;

    /// <summary>
    /// Akışta kesilen makbuzun künyesi; akış dışında null.
    /// </summary>
    private KesimKunyesi? _kesim;

    /// <inheritdoc />
    public TahsilatBaglantiSartiViewModel(ITahsilatMakbuzService service)
    {
        _service = service;
        _metin = string.Empty;
    }

    /// <summary>
    /// true = makbuz yeni kesildi; akış şeritleri görünür.
    /// YukleAsync'te verilir.
    /// </summary>
    public bool Akis { get; private set; }

    /// <summary>Akışta kesilen makbuzun künyesi.</summary>
    public KesimKunyesi? Kesim => _kesim;

    /// <summary>Yüklenen makbuz detayı; null iken yükleniyor veya hata var.</summary>
    [ObservableProperty]
    private TahsilatMakbuzDetay? _detay;

    /// <summary>Detay çekilirken true.</summary>
    [ObservableProperty]
    private bool _yukleniyor;

    /// <summary>Detay çekilemediğinde pencere içi tekrar panelinin metni.</summary>
    [ObservableProperty]
    private string? _yuklemeHatasi;

    /// <summary>Kullanıcının yazdığı bağlantı şartı; en fazla 2000 karakter.</summary>
    [ObservableProperty]
    private string _metin;

    [ObservableProperty]
    private bool _kaydediliyor;

    [ObservableProperty]
    private string? _hata;

    [ObservableProperty]
    private bool _ilerliyor;

    [ObservableProperty]
    private bool _yokSecildi;

    /// <summary>Mikro'ya en son yazılan değer (null tahsilatta şart yok).</summary>
    public string? Kayitli => Detay?.BaglantiSarti;

    /// <summary>Makbuzun durumu şart yazımına izin veriyor mu.</summary>
    public bool Yazilabilir =>
        Detay is { } d && TahsilatBaglantiSarti.YazilabilirMi(d.Durum);

    /// <summary>Kayitliyla normallestirilmis metin arasinda fark var mi.</summary>
    public bool Degisti => TahsilatBaglantiSarti.DegistiMi(Kayitli, Metin);

    /// <summary>
    /// Length is measured by TahsilatBaglantiSarti.Uzunluk, not string.Length; 2000 is the same
    /// limit shown in SayacMetni, e.g. "2001 / 2000" once over.
    /// </summary>
    public bool SinirAsildi => TahsilatBaglantiSarti.Uzunluk(Metin) > 2000;

    /// <summary>
    /// Kayıtlı şart varken kutu boşaltıldı mı; Kaydet düğmesi silmeye döner.
    /// </summary>
    public bool SilmeMi => TahsilatBaglantiSarti.SilmeMi(Kayitli, Metin);

    /// <summary>
    /// Also false while a save is running, which disables the button against a double submit.
    /// </summary>
    public bool Kaydedilebilir =>
        !Kaydediliyor && TahsilatBaglantiSarti.Kaydedilebilir(Kayitli, Metin, Yazilabilir);

    /// <summary>
    /// A change on a receipt that cannot be written is not counted as unsaved work.
    /// </summary>
    public bool KaydedilmemisVar => Degisti && Yazilabilir;

    /// <summary>Karakter sayacı.</summary>
    public string SayacMetni => $"{TahsilatBaglantiSarti.Uzunluk(Metin)} / {2000}";

    // --- Kaydet ---

    /// <summary>Kaydedilebilir ve başka işlem yokken Kaydet etkin.</summary>
    public bool KaydetEtkin => Kaydedilebilir && !Ilerliyor;

    public string KaydetMetni => SilmeMi ? "Bağlantı Şartını Sil" : "Kaydet";
    /// <summary>
    /// Glyphs are Segoe icon code points picked by the same delete condition as the button text.
    /// </summary>
    public string KaydetGlyph => SilmeMi ? "\uE74D" : "\uE8FB";

    /// <summary>Kaydet'in KENDİ işi (yazma veya silme).</summary>
    public bool KaydetMesgul => Kaydediliyor || (Ilerliyor && !YokSecildi);
    public bool KaydetBos => !KaydetMesgul;

    // --- Yok ---

    /// <summary>Yok seçeneği gösterilsin mi.</summary>
    public bool YokGoster => TahsilatBaglantiSarti.YokSecenegiVar(Akis, Kayitli, Metin);

    /// <summary>Devam eden işlem yokken etkin.</summary>
    public bool YokEtkin => !Ilerliyor && !Kaydediliyor;

    /// <summary>Yok'un KENDİ işi — Kaydet şeridine bulaşmaz.</summary>
    public bool YokMesgul => Ilerliyor && YokSecildi;
    public bool YokBos => !YokMesgul;

    /// <summary>
    /// Metin kutusu: makbuz yazılabilir ve işlem yokken etkin.
    /// </summary>
    public bool AlanEtkin => Yazilabilir && !Kaydediliyor && !Ilerliyor;

    /// <summary>Yazılamayan makbuz: şart okunur kalır, alan kilitli.</summary>
    public bool IptalUyarisiGoster => Detay is not null && !Yazilabilir;

    public bool HataVar => !string.IsNullOrWhiteSpace(Hata);

    /// <summary>Pencere içi yükleyici/hata yuvaları.</summary>
    public bool IcerikGoster => Detay is not null;
    /// <summary>
    /// The loader and the error panel show only while no detail exists; a reload after success
    /// keeps the content visible.
    /// </summary>
    public bool YukleniyorGoster => Detay is null && Yukleniyor;
    public bool YuklemeHataPaneliGoster => Detay is null && !Yukleniyor;
    /// <summary>
    /// Without an error message, a finished load with no detail is reported as a missing receipt.
    /// </summary>
    public string YuklemeHataMetni =>
        YuklemeHatasi ?? "Makbuz bulunamadı.";

    /// <summary>
    /// Pencere alt başlığı: seri-sıra · gösterim adı.
    /// </summary>
    public string AltBaslik =>
        Detay is not { } d
            ? string.Empty
            : $"{(string.IsNullOrWhiteSpace(d.Seri) ? d.Sira.ToString(System.Globalization.CultureInfo.InvariantCulture) : $"{d.Seri}-{d.Sira}")} · {d.GosterimAdi}";

    /// <summary>
    /// Akışta detay yüklenince kesildi şeridi görünür.
    /// </summary>
    public bool KesildiSeridiGoster => Akis && Detay is not null;

    /// <summary>
    /// Empty until detail is loaded, so the strip text never reads a null record.
    /// </summary>
    public string KesildiOzeti =>
        Detay is not { } d ? string.Empty : TahsilatBaglantiSarti.KesildiOzeti(d);

    /// <summary>
    /// Akışta künye varsa kesim şeridi görünür.
    /// </summary>
    public bool KesimSeridiGoster => Akis && _kesim is not null;

    /// <summary>
    /// Ensures the cut summary is an empty string rather than null when there is no cut record.
    /// </summary>
    public string KesimOzeti => _kesim?.Etiket ?? string.Empty;

    // Künye etiketi: önce kesim künyesi, yoksa detayın seri/sırası.
    public string? KesimEtiketi =>
        _kesim?.Etiket
        ?? (Detay is { } d ? TahsilatBaglantiSarti.KunyeEtiketi(d.Seri, d.Sira) : null);

    /// <summary>
    /// Şimdilik Geç düğmesinin metni.
    /// </summary>
    public string SimdilikGecMetni =>
        Ilerliyor ? "Makbuz PDF'i hazırlanıyor…" : "Şimdilik Geç — Makbuz PDF'i";

    /// <summary>
    /// The skip button stays disabled while another operation runs.
    /// </summary>
    public bool SimdilikGecEtkin => !Ilerliyor;

    // --- Mikro'daki cari notu ---

    /// <summary>Cari notu boş değilse true.</summary>
    public bool MikroNotVar => !string.IsNullOrWhiteSpace(Detay?.CariNot);

    /// <summary>Not 3 satırdan uzun mu.</summary>
    public bool NotKisaltildi =>
        MikroNotVar && TahsilatBaglantiSarti.NotKisaltildiMi(Detay!.CariNot!, 3);

    /// <summary>Gösterilecek metin: kapalıyken ilk 3 satır, açıkken notun tamamı.</summary>
    public string NotMetni =>
        !MikroNotVar
            ? string.Empty
            : NotAcik || !NotKisaltildi
                ? TahsilatBaglantiSarti.NotTamMetin(Detay!.CariNot!)
                : TahsilatBaglantiSarti.NotOzeti(Detay!.CariNot!, 3);

    /// <summary>Notu aç/kapa düğmesinin metni.</summary>
    public string NotDugmeMetni => NotAcik ? "Daha az göster" : "Tümünü göster";

    [ObservableProperty]
    private bool _notAcik;

    private void Bildir()
    {
        // Every computed property that reads Detay, Metin, Kaydediliyor, Ilerliyor, YokSecildi,
        // Yukleniyor or YuklemeHatasi must be listed here, or its binding will not refresh;
        // HataVar and the note toggle are notified separately.
        foreach (var ad in new[]
        {
            nameof(Kayitli), nameof(Yazilabilir), nameof(Degisti),
            nameof(SinirAsildi), nameof(SilmeMi),
            nameof(Kaydedilebilir), nameof(KaydedilmemisVar), nameof(SayacMetni),
            nameof(KaydetEtkin), nameof(KaydetMetni), nameof(KaydetGlyph),
            nameof(KaydetMesgul), nameof(KaydetBos),
            nameof(YokGoster), nameof(YokEtkin), nameof(YokMesgul),
            nameof(YokBos), nameof(AlanEtkin), nameof(IptalUyarisiGoster),
            nameof(IcerikGoster), nameof(YukleniyorGoster), nameof(YuklemeHataPaneliGoster),
            nameof(YuklemeHataMetni), nameof(AltBaslik),
            nameof(KesildiSeridiGoster), nameof(KesildiOzeti), nameof(KesimSeridiGoster), nameof(KesimOzeti),
            nameof(KesimEtiketi),
            nameof(SimdilikGecMetni), nameof(SimdilikGecEtkin),
            nameof(MikroNotVar), nameof(NotKisaltildi), nameof(NotMetni), nameof(NotDugmeMetni)
        })
            OnPropertyChanged(ad);
    }

    /// <summary>
    /// Pencere açılırken çağrılır; makbuz detayını çeker.
    /// </summary>
    public async Task YukleAsync(
        long makbuzId,
        bool akis,
        KesimKunyesi? kesim = null,
        CancellationToken ct = default)
    {
        _makbuzId = makbuzId;
        Akis = akis;
        // A cut record is kept only in the flow; outside it any passed record is dropped, so the
        // cut strip and the PDF fallback never appear there.
        _kesim = akis ? kesim : default;

        OnPropertyChanged(nameof(Akis));
        // Notifying up front lets strips that depend on Akis and the cut record refresh before the
        // detail request finishes.
        Bildir();

        Yukleniyor = true;
        YuklemeHatasi = null;
        try
        {
            // ConfigureAwait(true) keeps the continuation on the UI thread, since the observable
            // properties set next raise change notifications for bound controls.
            var detay = await _service.GetMakbuzDetayAsync(makbuzId, ct).ConfigureAwait(true);
            // The text box is filled from the stored condition only on the first successful load;
            // a later reload keeps whatever the user has typed.
            var ilk = Detay is null;
            Detay = detay;
            if (ilk)
                Metin = detay.BaglantiSarti ?? string.Empty;

            // Akışta PDF indirmesi hemen başlatılır.
            if (Akis && _pdfIsi is null)
                _pdfIsi = PdfIndirAsync(detay.CariKod, detay.Seri, detay.Sira);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            // A cancelled load is swallowed by the earlier filter and leaves no error text; any
            // other failure shows the in-window retry panel.
            YuklemeHatasi = HataBildir.Mesaj(ex, nameof(YukleAsync));
        }
        finally
        {
            Yukleniyor = false;
        }
    }

    /// <summary>Aynı makbuz ve künyeyle yeniden yükler.</summary>
    public Task TekrarYukleAsync() =>
        YukleAsync(_makbuzId, Akis, _kesim);

    // --- Yaz ---

    /// <summary>
    /// Metni Mikro'ya yazar; boş metin kayıtlı şartı siler.
    /// </summary>
    public async Task<bool> KaydetAsync()
    {
        // Ilerliyor is checked here as well because Kaydedilebilir ignores it, so a save cannot
        // start while another operation is running.
        if (!Kaydedilebilir || Ilerliyor)
            return false;

        // The cleaned text is what gets sent and written back; an empty result deletes the stored
        // condition.
        var gidecek = TahsilatBaglantiSarti.Temizle(Metin);

        Kaydediliyor = true;
        Hata = null;
        try
        {
            var sonuc = await _service.BaglantiSartiYazAsync(_makbuzId, gidecek).ConfigureAwait(true);
            if (!sonuc.Basarili)
            {
                // A failed result without a message still gets a fixed fallback so the error area
                // is never blank.
                Hata = string.IsNullOrWhiteSpace(sonuc.Mesaj)
                    ? "Bağlantı şartı kaydedilemedi."
                    : sonuc.Mesaj;
                return false;
            }

            // Detay değişmez kayıt; with ile yenisi kurulur.
            var d = Detay;
            if (d is not null)
                Detay = d with { BaglantiSarti = gidecek.Length == 0 ? null : gidecek };

            // Kaydedilen metin kutuya yazılır; değişiklik işareti kalkar.
            Metin = gidecek;
            return true;
        }
        catch (Exception ex)
        {
            Hata = KaydetHataMesaji(ex);
            return false;
        }
        finally
        {
            Kaydediliyor = false;
        }
    }

    /// <summary>
    /// İçeriği boş HTTP 404, sunucuda bağlantı şartı uç noktasının olmadığını gösterir.
    /// </summary>
    private static string KaydetHataMesaji(Exception ex)
    {
        var msg = HataBildir.Mesaj(ex, nameof(KaydetHataMesaji));
        // Only a 404 with an empty body gets the endpoint-missing message; a 404 that carries
        // content keeps the general message.
        return ex is ApiException { StatusCode: HttpStatusCode.NotFound } api
               && string.IsNullOrWhiteSpace(api.Content)
            ? "Bağlantı şartı bu sunucuda henüz yok (HTTP 404) — sunucu güncellenmeli. Makbuz kesildi; şart sonra detaydan yazılabilir."
            : msg;
    }

    // --- PDF ---

    /// <summary>
    /// Makbuz PDF'ini döndürür; süren veya biten istek varsa onun sonucu paylaşılır.
    /// </summary>
    public async Task<byte[]?> PdfAsync()
    {
        // A stored request, running or finished, is awaited first so repeat callers share one
        // download; only a null or empty result falls through to a fresh download, which then
        // replaces the stored task.
        if (_pdfIsi is { } isi)
        {
            var paylasilan = await isi.ConfigureAwait(true);
            if (paylasilan is { Length: > 0 })
                return paylasilan;
        }

        // Detail is preferred over the cut record for the download key; with neither loaded there
        // is nothing to fetch and the caller gets null.
        var yeni = Detay is { } d
            ? PdfIndirAsync(d.CariKod, d.Seri, d.Sira)
            : _kesim is { } k
                ? PdfIndirAsync(k.CariKod, k.Seri, k.Sira)
                : null;
        if (yeni is null)
            return null;

        _pdfIsi = yeni;
        return await yeni.ConfigureAwait(true);
    }

    /// <summary>
    /// PDF dosya adı; detay ve künye yoksa null.
    /// </summary>
    public string? PdfDosyaAdi =>
        Detay is { } d
            ? MakbuzPdfAdi.Tahsilat(d.Seri, d.Sira)
            : _kesim is { } k
                ? MakbuzPdfAdi.Tahsilat(k.Seri, k.Sira)
                : null;

    /// <summary>
    /// Never throws: any failure is logged quietly and becomes null, so a shared task awaited by
    /// several callers cannot fault them all, and an empty byte array is also turned into null.
    /// </summary>
    private async Task<byte[]?> PdfIndirAsync(string cariKod, string seri, int sira)
    {
        try
        {
            var pdf = await _service
                .GetMakbuzPdfAsync(cariKod, sira, seri)
                .ConfigureAwait(true);
            return pdf is { Length: > 0 } ? pdf : null;
        }
        catch (Exception ex)
        {
            HataBildir.Sessiz(ex, nameof(PdfIndirAsync));
            return null;
        }
    }

    partial void OnDetayChanged(TahsilatMakbuzDetay? value)
    {
        Bildir();
    }

    partial void OnYukleniyorChanged(bool value)
    {
        Bildir();
    }

    partial void OnYuklemeHatasiChanged(string? value)
    {
        Bildir();
    }

    partial void OnMetinChanged(string value)
    {
        // Editing the text dismisses the last save error.
        Hata = null;
        Bildir();
    }

    partial void OnKaydediliyorChanged(bool value)
    {
        Bildir();
    }

    partial void OnHataChanged(string? value)
    {
        // HataVar depends only on Hata, so the full notification list is not needed.
        OnPropertyChanged(nameof(HataVar));
    }

    partial void OnIlerliyorChanged(bool value)
    {
        Bildir();
    }

    partial void OnYokSecildiChanged(bool value)
    {
        Bildir();
    }

    partial void OnNotAcikChanged(bool value)
    {
        // NotAcik affects only the note text and the button label.
        OnPropertyChanged(nameof(NotMetni));
        OnPropertyChanged(nameof(NotDugmeMetni));
    }
}
