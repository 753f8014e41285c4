/*
 * Puts PDFs on the Windows clipboard as file items. Each call writes or copies the files into a
 * new Guid-named subfolder under the temp "MineDor/pano" folder. It then wraps them as StorageFile
 * items in a Copy DataPackage and sets that as clipboard content. Files stay on disk after the
 * call, and cleanup happens at the start of the next preparation: EskileriTemizle first deletes
 * entries 30 days old or older, then deletes the oldest entries until the rest fit under 2 GiB.
 * Names go through TemizDosyaAdi, with "belge.pdf" as the fallback.
 */
namespace MineDor.Desktop.Services;

/// <summary>
/// PDF'leri Windows gezgininde dosya olarak yapıştırılabilecek şekilde panoya koyar. Dosyalar
/// geçici pano klasörüne yazılır ve Copy işlemiyle panoya konur.
/// </summary>
public static class PdfPano
{
    /// <summary>Pano klasörünün en çok büyüyeceği boyut; aşılırsa altına inene kadar en eskiler silinir.</summary>
    private const long BoyutTavani = 2L * 1024 * 1024 * 1024;

    /// <summary>
    /// Compared with each entry's newest write time; an entry exactly this old is deleted too.
    /// </summary>
    private static readonly System.TimeSpan Omur = System.TimeSpan.FromDays(30);

    /// <summary>
    /// Byte dizisini geçici pano klasörüne PDF olarak yazar ve panoya koyar.
    /// </summary>
    public static async System.Threading.Tasks.Task PanoyaKopyalaAsync(byte[] bytes, string? filename)
    {
        // Cleanup and folder creation happen before the write, and the new folder starts empty, so
        // the file cannot collide with an older one.
        var (dir, ad) = PanoHazirla(filename);
        var path = System.IO.Path.Combine(dir, ad);
        await System.IO.File.WriteAllBytesAsync(path, bytes);

        await PanoyaKoyAsync(path);
    }

    /// <summary>
    /// Diskteki bir dosyayı geçici pano klasörüne kopyalar ve panoya koyar.
    /// </summary>
    public static async System.Threading.Tasks.Task PanoyaKopyalaDosyadanAsync(string kaynakYol, string? filename)
    {
        var (dir, ad) = PanoHazirla(filename);
        var path = System.IO.Path.Combine(dir, ad);

        // File.Copy is synchronous, so it runs on the thread pool to keep the caller's thread
        // free.
        await System.Threading.Tasks.Task.Run(() => System.IO.File.Copy(kaynakYol, path, overwrite: true));
        await PanoyaKoyAsync(path);
    }

    /// <summary>
    /// Birden çok PDF'i tek seferde panoya koyar; gezgine aynı klasördeki birden çok dosya
    /// olarak yapışır.
    /// </summary>
    public static async System.Threading.Tasks.Task PanoyaKopyalaCokluAsync(
        System.Collections.Generic.IReadOnlyList<(string dosyaAdi, byte[] bytes)> dosyalar)
    {
        // An empty list returns before any folder is created, so the clipboard keeps its current
        // content.
        if (dosyalar.Count == 0)
            return;

        // Only the folder is used; the fallback name that comes with it is ignored.
        var dir = PanoHazirla(null).dizin;
        var yollar = new System.Collections.Generic.List<string>(dosyalar.Count);
        var kullanilan = new System.Collections.Generic.HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
        foreach (var (dosyaAdi, bytes) in dosyalar)
        {
            // Names are made unique within the single shared folder by adding a number, so two
            // entries with the same cleaned name stay separate files.
            var ad = TemizDosyaAdi(dosyaAdi) ?? "belge.pdf";
            var temel = System.IO.Path.GetFileNameWithoutExtension(ad);
            var uzanti = System.IO.Path.GetExtension(ad);
            // Comparison ignores case. Example: "a.pdf", "a.pdf", "A.PDF" become "a.pdf", "a
            // (2).pdf" and "A (3).PDF", because "A (2).PDF" collides with "a (2).pdf".
            for (var i = 2; !kullanilan.Add(ad); i++)
                ad = $"{temel} ({i}){uzanti}";
            var yol = System.IO.Path.Combine(dir, ad);
            await System.IO.File.WriteAllBytesAsync(yol, bytes);
            yollar.Add(yol);
        }

        await PanoyaKoyDosyalarAsync(yollar);
    }

    private static (string dizin, string dosyaAdi) PanoHazirla(string? filename)
    {
        var temelDizin = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MineDor", "pano");
        // Runs before the new subfolder exists, so this call's own folder can never be deleted by
        // it.
        EskileriTemizle(temelDizin);

        // Her hazırlık kendi Guid'li alt klasörünü alır; aynı adlı dosyalar birbirini ezmez.
        var dir = System.IO.Path.Combine(temelDizin, System.Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(dir);

        return (dir, TemizDosyaAdi(filename) ?? "belge.pdf");
    }

    private static void EskileriTemizle(string kok)
    {
        if (!System.IO.Directory.Exists(kok))
        {
            System.IO.Directory.CreateDirectory(kok);
            return;
        }

        var sinir = System.DateTime.UtcNow - Omur;
        var kalanlar = new System.Collections.Generic.List<PanoGirisi>();
        long toplam = 0;

        foreach (var giris in Girisler(kok))
        {
            // An entry that is old but cannot be deleted stays in the list and still counts toward
            // the total.
            if (giris.Zaman <= sinir && Sil(giris))
                continue;

            kalanlar.Add(giris);
            toplam += giris.Boyut;
        }

        // Example: with 2.5 GiB left, the oldest entries are deleted one by one until the total is
        // at most 2 GiB. A failed delete is not subtracted, so the loop can end still above the
        // cap.
        if (toplam <= BoyutTavani)
            return;

        foreach (var giris in System.Linq.Enumerable.OrderBy(kalanlar, g => g.Zaman))
        {
            if (toplam <= BoyutTavani)
                return;

            if (Sil(giris))
                toplam -= giris.Boyut;
        }
    }

    private static System.Collections.Generic.List<PanoGirisi> Girisler(string kok)
    {
        var sonuc = new System.Collections.Generic.List<PanoGirisi>();

        foreach (var klasor in System.IO.Directory.EnumerateDirectories(kok))
        {
            try
            {
                var dosyalar = new System.IO.DirectoryInfo(klasor).GetFiles("*", System.IO.SearchOption.AllDirectories);
                // A folder's time is the newest write time of any file at any depth, or the
                // folder's own write time when it is empty. Its size is the sum of all those
                // files.
                var zaman = dosyalar.Length == 0
                    ? System.IO.Directory.GetLastWriteTimeUtc(klasor)
                    : System.Linq.Enumerable.Max(dosyalar, f => f.LastWriteTimeUtc);
                var boyut = System.Linq.Enumerable.Sum(dosyalar, f => f.Length);
                sonuc.Add(new PanoGirisi(klasor, Klasor: true, zaman, boyut));
            }
            catch (System.IO.IOException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
        }

        // Kökte doğrudan duran PDF'ler de yönetilir.
        foreach (var dosyaYolu in System.IO.Directory.EnumerateFiles(kok, "*.pdf"))
        {
            try
            {
                var dosya = new System.IO.FileInfo(dosyaYolu);
                sonuc.Add(new PanoGirisi(dosyaYolu, Klasor: false, dosya.LastWriteTimeUtc, dosya.Length));
            }
            catch (System.IO.IOException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
        }

        return sonuc;
    }

    /// <summary>
    /// Returns false only on IO or access errors, so callers keep that entry's size in the total.
    /// Other exceptions propagate.
    /// </summary>
    private static bool Sil(PanoGirisi giris)
    {
        try
        {
            if (giris.Klasor)
                System.IO.Directory.Delete(giris.Yol, recursive: true);
            else
                System.IO.File.Delete(giris.Yol);
            return true;
        }
        catch (System.IO.IOException)
        {
            return false;
        }
        catch (System.UnauthorizedAccessException)
        {
            return false;
        }
    }

    private static System.Threading.Tasks.Task PanoyaKoyAsync(string path)
        => PanoyaKoyDosyalarAsync(new[] { path });

    private static async System.Threading.Tasks.Task PanoyaKoyDosyalarAsync(System.Collections.Generic.IReadOnlyList<string> yollar)
    {
        // Files are looked up one at a time. If any lookup throws, the clipboard is left
        // unchanged.
        var items = new System.Collections.Generic.List<Windows.Storage.StorageFile>(yollar.Count);
        foreach (var yol in yollar)
            items.Add(await Windows.Storage.StorageFile.GetFileFromPathAsync(yol));

        var data = new Windows.ApplicationModel.DataTransfer.DataPackage
        {
            RequestedOperation = Windows.ApplicationModel.DataTransfer.DataPackageOperation.Copy,
        };
        data.SetStorageItems(items);
        Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(data);
    }

    /// <summary>Panoda gözükecek adı dosya adına uygun hâle getirir; adı yoksa null döner.</summary>
    public static string? TemizDosyaAdi(string? filename)
    {
        if (string.IsNullOrWhiteSpace(filename))
            return null;

        // Removes every invalid file-name character, then trims. Example: " fatura/ek? " becomes
        // "faturaek", which returns "faturaek.pdf".
        var gecerli = string.Concat(System.Linq.Enumerable.Where(filename, c => System.Array.IndexOf(System.IO.Path.GetInvalidFileNameChars(), c) < 0)).Trim();
        if (gecerli.Length == 0)
            return null;

        // Any existing extension is kept, so "not.txt" stays "not.txt". Only names without an
        // extension get ".pdf".
        return System.IO.Path.HasExtension(gecerli) ? gecerli : gecerli + ".pdf";
    }

    /// <summary>
    /// One managed entry: either a subfolder or a PDF at the root. Klasor tells Sil whether to
    /// delete recursively.
    /// </summary>
    private readonly record struct PanoGirisi(string Yol, bool Klasor, System.DateTime Zaman, long Boyut);
}
