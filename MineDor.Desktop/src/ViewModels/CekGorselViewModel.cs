/*
 * Drives the tab that lists a check's images by replacing an immutable Durum state on every step;
 * that state gates which actions may run and supplies the counter text. Loading, adding and
 * deleting go through ICekGorselService and rebuild or edit Sayfalar, the list of pages. Each
 * CekGorselSayfasi downloads its bytes lazily and keeps a decoded bitmap only while
 * CekGorselKurallari says it is near the selected page. Downloading and decoding are cached per
 * page, so display and sharing reuse the same download. One cancellation source covers loading,
 * sharing and every page download.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml.Media.Imaging;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;
namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Çek görselleri sekmesinin durum makinesi. Görünümde SIFIR iş kuralı: hangi düğme aktif,
/// ne sürüyor, hata var mı — hepsi <see cref="CekGorselDurumu"/>'nda, önceden okunabilir
/// şekilde. Resim çözme ve dosya sistemi dokunuşları iş değil, görünüm-model hizmetleri.
/// </summary>
public sealed partial class CekGorselViewModel : ObservableObject
{
    private readonly ICekGorselService _servis;
    /// <summary>
    /// Every page built by YeniSayfa receives this token, so Iptal also stops page downloads, not
    /// just loading and sharing.
    /// </summary>
    private readonly CancellationTokenSource _iptal = new();

    /// <summary>
    /// Raised from SayiBildir with Durum.Sayi after a successful load, add or delete, and only when
    /// Durum.SayiBildirilebilir allows it.
    /// </summary>
    public event Action<int>? SayiDegisti;

    public CekGorselViewModel(ICekGorselService servis, string guid, string baslik)
    {
        _servis = servis;
        CekGuid = guid;
        Baslik = baslik;
    }

    public string CekGuid { get; }
    public string Baslik { get; }
    public ObservableCollection<CekGorselSayfasi> Sayfalar { get; } = [];

    /// <summary>
    /// Durum is replaced as a whole by its transition methods; Sayac depends on both Durum and
    /// SeciliSayfa, so a change to either re-announces it.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(Sayac))]
    public partial CekGorselDurumu Durum { get; set; } = new();

    [ObservableProperty, NotifyPropertyChangedFor(nameof(Sayac))]
    public partial int SeciliSayfa { get; set; }

    partial void OnSeciliSayfaChanged(int value) => SayfalariGuncelle();

    public string Sayac => Durum.Sayac(SeciliSayfa);

    private void SayfalariGuncelle()
    {
        // Pages that SayfaTutulurMu keeps for the current selection start showing their image, and
        // all other pages drop their bitmap to limit memory.
        for (var i = 0; i < Sayfalar.Count; i++)
            if (CekGorselKurallari.SayfaTutulurMu(i, SeciliSayfa)) Sayfalar[i].GosterAsync();
            else Sayfalar[i].Birak();
    }

    public void Iptal() => _iptal.Cancel();

    /// <summary>Hata durumundan bile yeniden denenebilir.</summary>
    public async Task YukleAsync()
    {
        Durum = Durum.YuklemeBasladi();
        try
        {
            var gorseller = await _servis.GetGorsellerAsync(CekGuid, _iptal.Token);
            Sayfalar.Clear();
            foreach (var g in gorseller) Sayfalar.Add(YeniSayfa(g));
            // If SeciliSayfa was already 0, setting it raises no change hook, so the explicit
            // SayfalariGuncelle below is what makes the fresh pages load.
            SeciliSayfa = 0;
            SayfalariGuncelle();
            Durum = Durum.Yuklendi(gorseller);
            SayiBildir();
        }
        catch when (_iptal.IsCancellationRequested) { }
        catch (Exception ex) { Durum = Durum.YuklemeHatasi(HataBildir.Mesaj(ex, uye: "YukleAsync", dosya: @"V:\w\src\MineDor.Desktop\ViewModels\CekGorselViewModel.cs")); }
    }

    public async Task EkleAsync(Func<Task<byte[]?>> hazirla)
    {
        // Adding is refused unless the state allows it, which blocks overlapping operations.
        if (!Durum.EkleAktif) return;
        Durum = Durum.IslemBasladi();
        try
        {
            var bayt = await hazirla();
            // The caller's preparation step returns null when it cannot read the image; this
            // becomes an operation error without calling the service.
            if (bayt is null) { Durum = Durum.IslemHatasi("Görsel okunamadı."); return; }
            var g = await _servis.EkleAsync(CekGuid, bayt);
            Sayfalar.Add(YeniSayfa(g));
            // The newly added image becomes the selected page.
            SeciliSayfa = Sayfalar.Count - 1;
            SayfalariGuncelle();
            Durum = Durum.Eklendi(g);
            SayiBildir();
        }
        catch (Exception ex) { Durum = Durum.IslemHatasi(HataBildir.Mesaj(ex, uye: "EkleAsync", dosya: @"V:\w\src\MineDor.Desktop\ViewModels\CekGorselViewModel.cs")); }
    }

    /// <summary>
    /// An out-of-range selection, such as index 0 on an empty list, deletes nothing.
    /// </summary>
    public Task SilSeciliAsync()
        => SeciliSayfa < 0 || SeciliSayfa >= Sayfalar.Count ? Task.CompletedTask : SilAsync(Sayfalar[SeciliSayfa].Gorsel.Id);

    /// <summary><paramref name="id"/> kimlikli görseli siler.</summary>
    public async Task SilAsync(string id)
    {
        if (Durum.Kilitli) return;
        Durum = Durum.IslemBasladi();
        try
        {
            await _servis.SilAsync(CekGuid, id);
            // The page is looked up by id only after the service call succeeds; if it is not in
            // the list, only the state changes.
            var sira = Sayfalar.ToList().FindIndex(s => s.Gorsel.Id == id);
            if (sira >= 0)
            {
                Sayfalar.RemoveAt(sira);
                // For example, with three pages, deleting index 2 leaves two, and the selection is
                // clamped to 1. Deleting the only page gives Max(0, -1) = 0. When the index keeps
                // its old value, no change hook fires, hence the explicit refresh.
                SeciliSayfa = Math.Clamp(sira, 0, Math.Max(0, Sayfalar.Count - 1));
                SayfalariGuncelle();
            }
            Durum = Durum.Silindi(id);
            SayiBildir();
        }
        catch (Exception ex) { Durum = Durum.IslemHatasi(HataBildir.Mesaj(ex, uye: "SilAsync", dosya: @"V:\w\src\MineDor.Desktop\ViewModels\CekGorselViewModel.cs")); }
    }

    /// <summary>
    /// Baytlar ve adlar bir kez hazırlanır ve teslime aynen gider.
    /// </summary>
    public async Task PaylasAsync(bool hepsi, Func<IReadOnlyList<CekGorselDosyasi>, Task<string>> teslim)
    {
        if (!Durum.PaylasAktif) return;
        // In single mode only a valid selected page is shared; an empty choice returns without
        // touching the state.
        var secilen = hepsi ? Sayfalar.ToList() : [];
        if (!hepsi && SeciliSayfa >= 0 && SeciliSayfa < Sayfalar.Count) secilen.Add(Sayfalar[SeciliSayfa]);
        if (secilen.Count == 0) return;
        Durum = Durum.PaylasimBasladi();
        try
        {
            // Names are built once from the title and the images, and adlar[i] pairs with
            // secilen[i].
            var adlar = CekGorselKurallari.PaylasimAdlari(Baslik, [.. secilen.Select(s => s.Gorsel)]);
            var dosyalar = new List<CekGorselDosyasi>(secilen.Count);
            for (var i = 0; i < secilen.Count; i++)
                dosyalar.Add(new(adlar[i], await secilen[i].BaytlariAsync()));
            // This check runs after all bytes are gathered, so a cancelled share never reaches the
            // delivery callback; the filtered catch below swallows it.
            _iptal.Token.ThrowIfCancellationRequested();

            var bildirim = await teslim(dosyalar);
            Durum = Durum.PaylasimBitti(bildirim);
        }
        catch when (_iptal.IsCancellationRequested) { }
        catch (Exception ex) { Durum = Durum.PaylasimHatasi(HataBildir.Mesaj(ex, uye: "PaylasAsync", dosya: @"V:\w\src\MineDor.Desktop\ViewModels\CekGorselViewModel.cs")); }
    }

    public void BilgiKapat() => Durum = Durum.BilgiKapat();
    public void BilgiGoster(string bilgi) => Durum = Durum.BilgiGoster(bilgi);

    /// <summary>Liste boşsa yeniden yükler; değilse hatayı kapatır.</summary>
    public Task HataEylemiAsync()
    {
        // An empty list means the load itself failed, so the error action retries the load instead
        // of only dismissing the message.
        if (Durum.ListeBos) return YukleAsync();
        HataKapat();
        return Task.CompletedTask;
    }

    public void HataKapat() => Durum = Durum.HataKapat();
    public void HataGoster(string mesaj) => Durum = Durum.HataGoster(mesaj);

    private CekGorselSayfasi YeniSayfa(CekGorsel gorsel)
        => new(gorsel, ct => _servis.GorselBaytlariAsync(CekGuid, gorsel.Id, ct), _iptal.Token);

    private void SayiBildir()
    {
        if (Durum.SayiBildirilebilir) SayiDegisti?.Invoke(Durum.Sayi);
    }
}

/// <summary>Tek sayfa. Resim yalnız gösterilirken tutulur.</summary>
public sealed partial class CekGorselSayfasi(CekGorsel gorsel, Func<CancellationToken, Task<byte[]>> indir, CancellationToken iptal) : ObservableObject
{
    private readonly Func<CancellationToken, Task<byte[]>> _indir = indir;
    private readonly CancellationToken _iptal = iptal;
    // Arka plan dönebilir; bırakılan sayfanın resmi geri gelmesin.
    private int _surum;
    /// <summary>Bayt indirmesi önbelleğe alınır; gösterme ve paylaşma aynı Task'ı tüketir.</summary>
    private Task<byte[]>? _indirme;

    public CekGorsel Gorsel { get; } = gorsel;
    [ObservableProperty] public partial BitmapImage? Kaynak { get; set; }
    [ObservableProperty] public partial bool Yukleniyor { get; set; }
    [ObservableProperty] public partial bool Basarisiz { get; set; }

    public async Task GosterAsync()
    {
        // A page that already holds a bitmap is neither downloaded nor decoded again.
        if (Kaynak is not null) return;
        var surum = ++_surum;
        Basarisiz = false;
        Yukleniyor = true;
        try
        {
            _indirme ??= _indir(_iptal);
            var bayt = await _indirme;
            var bmp = await CekGorselCozucu.CozAsync(bayt);
            if (surum != _surum) return;
            // A decode that yields null marks the page failed but keeps the cached bytes.
            if (bmp is null) Basarisiz = true; else Kaynak = bmp;
        }
        catch (OperationCanceledException) when (_iptal.IsCancellationRequested) { }
        catch (Exception ex)
        {
            // Önbellekteki Task yalnız başarılı sonuçla kalır.
            _indirme = null;
            // Errors here are logged silently and shown only as the page's failed flag, not as a
            // tab-level error.
            HataBildir.Sessiz(ex, uye: "GosterAsync", dosya: @"V:\w\src\MineDor.Desktop\ViewModels\CekGorselViewModel.cs");
            if (surum == _surum) Basarisiz = true;
        }
        finally { if (surum == _surum) Yukleniyor = false; }
    }

    /// <summary>Paylaşma bayt ister; önceki indirme varsa onu kullanır.</summary>
    public async Task<byte[]> BaytlariAsync()
    {
        var indirme = _indirme ??= _indir(_iptal);
        try { return await indirme; }
        catch
        {
            // Çıplak referans kontrolü: bu arada başlamış YENİ bir indirme silinmesin.
            if (ReferenceEquals(_indirme, indirme)) _indirme = null;
            // The error propagates to PaylasAsync, whose catch turns it into a sharing error.
            throw;
        }
    }

    /// <summary>Sayfa artık gösterilmiyor: resim bırakılır, sırası gelince yeniden çözülür.</summary>
    public void Birak() { _surum++; Kaynak = null; Yukleniyor = false; }
}

/// <summary>Paylaşılacak tek dosya: ad ve bayt.</summary>
public sealed record CekGorselDosyasi(string Ad, byte[] Bayt);
