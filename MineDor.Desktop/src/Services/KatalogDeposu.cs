using System.Security.Cryptography;
using System.Text;
using MineDor.Api.Client;
using MineDor.Core.Models;
using Windows.Data.Pdf;
using Windows.Storage;

namespace MineDor.Desktop.Services;

/// <summary>
/// Katalog PDF'lerinin yerel deposu. Her katalog LocalApplicationData altında kendi klasöründe
/// tutulur: PDF, indirilen sürümün etiketi, PDF'in ilk sayfasından üretilen küçük resim ve
/// indirilmemiş kataloglar için sunucunun ön izleme görseli. İndirme sayfadan bağımsız sürer:
/// çağıranın iptali yalnız beklemeyi bırakır, sayfaya dönüldüğünde süren indirmeye yeniden
/// bağlanılır.
/// </summary>
public sealed class KatalogDeposu
{
    private const string PdfAdi = "katalog.pdf";
    private const string SurumAdi = "surum.txt";
    private const string KucukResimAdi = "kucuk.png";
    private const string OnizlemeOnEki = "onizleme_";
    private const string YarimUzanti = ".part";

    // Küçük resim 380 px mantıksal genişlikte gösterilir; yüksek DPI ekranlar için iki katı çizilir.
    private const uint KucukResimGenisligi = 760;

    private static readonly string KokKlasor = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MineDor", "kataloglar");

    private readonly IHttpClientFactory _istemciFabrikasi;
    private readonly object _kilit = new();
    private readonly Dictionary<string, Indirme> _suranlar = new(StringComparer.Ordinal);

    public KatalogDeposu(IHttpClientFactory istemciFabrikasi) => _istemciFabrikasi = istemciFabrikasi;

    private sealed class Indirme
    {
        public Task<string> Gorev = null!;
        public double Oran;
        public readonly List<IProgress<double>> Dinleyiciler = new();
    }

    // ——————— durum ———————

    /// <summary>Katalogun herhangi bir sürümü diskte mi.</summary>
    public bool Indirilmis(Katalog k) => File.Exists(YerelYol(k));

    /// <summary>Diskteki sürüm sunucudakinden farklı mı; indirilmemişse false.</summary>
    public bool GuncellemeVar(Katalog k) =>
        Indirilmis(k) && !string.Equals(SurumOku(k), k.Versiyon, StringComparison.Ordinal);

    /// <summary>Diskteki sürüm güncel mi; anında açılabilir.</summary>
    public bool Guncel(Katalog k) => Indirilmis(k) && !GuncellemeVar(k);

    /// <summary>Katalog PDF'inin diskteki yolu (indirilmemişse dosya yoktur).</summary>
    public string YerelYol(Katalog k) => Path.Combine(Klasor(k.Id), PdfAdi);

    /// <summary>Bu katalog için süren bir indirme var mı.</summary>
    public bool Suruyor(Katalog k)
    {
        lock (_kilit) return _suranlar.ContainsKey(k.Id);
    }

    /// <summary>Süren indirmenin bilinen son oranı (0–1); indirme yoksa 0.</summary>
    public double SonOran(Katalog k)
    {
        lock (_kilit) return _suranlar.TryGetValue(k.Id, out var i) ? i.Oran : 0;
    }

    /// <summary>Deponun diskte kapladığı toplam bayt.</summary>
    public long ToplamBoyut()
    {
        try
        {
            if (!Directory.Exists(KokKlasor)) return 0;
            return new DirectoryInfo(KokKlasor).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
        }
        catch
        {
            return 0;
        }
    }

    // ——————— indirme ———————

    /// <summary>
    /// Katalogu indirir ve PDF'in yerel yolunu döner. Aynı katalog için süren indirme varsa ona
    /// bağlanılır. <paramref name="ct"/> yalnız beklemeyi bırakır; indirme sürmeye devam eder.
    /// </summary>
    public async Task<string> IndirAsync(Katalog k, IProgress<double>? ilerleme = null, CancellationToken ct = default)
    {
        Indirme indirme;
        lock (_kilit)
        {
            if (!_suranlar.TryGetValue(k.Id, out indirme!))
            {
                indirme = new Indirme();
                _suranlar[k.Id] = indirme;
                var yeni = indirme;
                indirme.Gorev = Task.Run(() => IndirCalistirAsync(k, yeni));
            }
            if (ilerleme is not null) indirme.Dinleyiciler.Add(ilerleme);
        }

        try
        {
            return await indirme.Gorev.WaitAsync(ct).ConfigureAwait(true);
        }
        finally
        {
            if (ilerleme is not null)
                lock (_kilit) indirme.Dinleyiciler.Remove(ilerleme);
        }
    }

    private async Task<string> IndirCalistirAsync(Katalog k, Indirme indirme)
    {
        try
        {
            var klasor = Klasor(k.Id);
            Directory.CreateDirectory(klasor);
            var hedef = YerelYol(k);
            var yarim = hedef + YarimUzanti;

            var istemci = _istemciFabrikasi.CreateClient(ApiClientServiceCollectionExtensions.DosyaIndirmeClient);
            using (var yanit = await istemci.GetAsync(k.GoreliYol, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
            {
                yanit.EnsureSuccessStatusCode();
                // With no Content-Length the catalogue's listed size is used for the ratio.
                var toplam = yanit.Content.Headers.ContentLength ?? k.BoyutByte;
                await using var kaynak = await yanit.Content.ReadAsStreamAsync().ConfigureAwait(false);
                await using var dosya = File.Create(yarim);
                var tampon = new byte[81920];
                long okunan = 0;
                int n;
                while ((n = await kaynak.ReadAsync(tampon).ConfigureAwait(false)) > 0)
                {
                    await dosya.WriteAsync(tampon.AsMemory(0, n)).ConfigureAwait(false);
                    okunan += n;
                    if (toplam > 0) Bildir(indirme, Math.Min(1.0, (double)okunan / toplam));
                }
            }

            // The file is written under a partial name and moved into place only when complete, so
            // an interrupted download never counts as downloaded.
            File.Move(yarim, hedef, overwrite: true);
            File.WriteAllText(Path.Combine(klasor, SurumAdi), k.Versiyon);
            // Eski sürümün küçük resmi artık bu PDF'e ait değil.
            DosyaSil(Path.Combine(klasor, KucukResimAdi));
            Bildir(indirme, 1);
            return hedef;
        }
        finally
        {
            lock (_kilit) _suranlar.Remove(k.Id);
        }
    }

    private void Bildir(Indirme indirme, double oran)
    {
        IProgress<double>[] dinleyiciler;
        lock (_kilit)
        {
            indirme.Oran = oran;
            dinleyiciler = indirme.Dinleyiciler.ToArray();
        }
        foreach (var d in dinleyiciler) d.Report(oran);
    }

    // ——————— görseller ———————

    /// <summary>
    /// Güncel katalogun ilk sayfasından küçük resim (PNG) üretir ve yolunu döner; katalog güncel
    /// değilse ya da üretilemezse null.
    /// </summary>
    public async Task<string?> KucukResimHazirlaAsync(Katalog k, CancellationToken ct = default)
    {
        try
        {
            if (!Guncel(k)) return null;
            var klasor = Klasor(k.Id);
            var yol = Path.Combine(klasor, KucukResimAdi);
            if (File.Exists(yol)) return yol;

            var pdf = await StorageFile.GetFileFromPathAsync(YerelYol(k));
            var belge = await PdfDocument.LoadFromFileAsync(pdf);
            if (belge.PageCount == 0) return null;
            ct.ThrowIfCancellationRequested();

            var hedefKlasor = await StorageFolder.GetFolderFromPathAsync(klasor);
            var png = await hedefKlasor.CreateFileAsync(KucukResimAdi, CreationCollisionOption.ReplaceExisting);
            using (var sayfa = belge.GetPage(0))
            using (var akis = await png.OpenAsync(FileAccessMode.ReadWrite))
            {
                // The default render encoding is PNG.
                await sayfa.RenderToStreamAsync(akis, new PdfPageRenderOptions { DestinationWidth = KucukResimGenisligi });
            }
            return yol;
        }
        catch (Exception) when (!ct.IsCancellationRequested)
        {
            return null; // küçük resim yoksa kart yer tutucuyla gösterilir
        }
    }

    /// <summary>
    /// İndirilmemiş katalog için sunucunun ön izleme görselini indirip yolunu döner; katalogun ön
    /// izlemesi yoksa ya da alınamazsa null.
    /// </summary>
    public async Task<string?> OnizlemeHazirlaAsync(Katalog k, CancellationToken ct = default)
    {
        try
        {
            if (!k.OnizlemeVar) return null;
            var klasor = Klasor(k.Id);
            // The file name carries the catalogue version, so a new version fetches a new preview.
            var yol = Path.Combine(klasor, OnizlemeOnEki + Ozet(k.Versiyon) + ".img");
            if (File.Exists(yol)) return yol;

            var istemci = _istemciFabrikasi.CreateClient(ApiClientServiceCollectionExtensions.DosyaIndirmeClient);
            using var yanit = await istemci.GetAsync(k.OnizlemeGoreliYol, ct).ConfigureAwait(false);
            if (!yanit.IsSuccessStatusCode) return null;
            var bayt = await yanit.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
            if (bayt.Length == 0) return null;

            Directory.CreateDirectory(klasor);
            OnizlemeSil(k);
            var yarim = yol + YarimUzanti;
            await File.WriteAllBytesAsync(yarim, bayt, ct).ConfigureAwait(false);
            File.Move(yarim, yol, overwrite: true);
            return yol;
        }
        catch (Exception) when (!ct.IsCancellationRequested)
        {
            return null; // ön izlemesiz kart yine gösterilir
        }
    }

    // ——————— temizlik ———————

    /// <summary>Katalogun ön izleme görsellerini siler.</summary>
    public void OnizlemeSil(Katalog k)
    {
        try
        {
            var klasor = Klasor(k.Id);
            if (!Directory.Exists(klasor)) return;
            foreach (var dosya in Directory.EnumerateFiles(klasor, OnizlemeOnEki + "*"))
                DosyaSil(dosya);
        }
        catch
        {
        }
    }

    /// <summary>Katalogun tüm yerel dosyalarını siler.</summary>
    public void Sil(Katalog k) => KlasoruSil(Klasor(k.Id));

    /// <summary>Süren indirmeler dışındaki tüm katalogları siler.</summary>
    public void Temizle() => YetimleriTemizle(Array.Empty<string>());

    /// <summary>Yarıda kalmış indirmelerin artık dosyalarını siler.</summary>
    public void ArtiklariTemizle()
    {
        var korunan = SurenKlasorler();
        foreach (var klasor in Klasorler())
        {
            if (korunan.Contains(klasor)) continue;
            try
            {
                foreach (var dosya in Directory.EnumerateFiles(klasor, "*" + YarimUzanti))
                    DosyaSil(dosya);
            }
            catch
            {
            }
        }
    }

    /// <summary>Sunucu listesinde artık bulunmayan katalogların dosyalarını siler.</summary>
    public void YetimleriTemizle(IReadOnlyList<string> mevcutIdler)
    {
        var korunan = SurenKlasorler();
        foreach (var id in mevcutIdler) korunan.Add(Klasor(id));
        foreach (var klasor in Klasorler())
            if (!korunan.Contains(klasor)) KlasoruSil(klasor);
    }

    // ——————— yardımcılar ———————

    /// <summary>
    /// Katalog klasörü; ad kimliğin SHA-256 özetinin ilk 16 hanesidir, böylece kimlikteki
    /// karakterler yol oluşturmaz.
    /// </summary>
    private static string Klasor(string id) => Path.Combine(KokKlasor, Ozet(id));

    private static string Ozet(string metin) =>
        Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(metin ?? string.Empty)))[..16];

    private static string? SurumOku(Katalog k)
    {
        try
        {
            var yol = Path.Combine(Klasor(k.Id), SurumAdi);
            return File.Exists(yol) ? File.ReadAllText(yol) : null;
        }
        catch
        {
            return null;
        }
    }

    private HashSet<string> SurenKlasorler()
    {
        lock (_kilit) return _suranlar.Keys.Select(Klasor).ToHashSet(StringComparer.OrdinalIgnoreCase);
    }

    private static IEnumerable<string> Klasorler()
    {
        try
        {
            return Directory.Exists(KokKlasor) ? Directory.GetDirectories(KokKlasor) : Array.Empty<string>();
        }
        catch
        {
            return Array.Empty<string>();
        }
    }

    private static void KlasoruSil(string klasor)
    {
        try
        {
            if (Directory.Exists(klasor)) Directory.Delete(klasor, recursive: true);
        }
        catch
        {
            // Açık bir dosya silmeyi engelleyebilir; bir sonraki temizlikte yeniden denenir.
        }
    }

    private static void DosyaSil(string dosya)
    {
        try
        {
            if (File.Exists(dosya)) File.Delete(dosya);
        }
        catch
        {
        }
    }
}
