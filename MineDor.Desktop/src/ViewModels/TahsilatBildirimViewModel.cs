using System.Globalization;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Zil listesindeki çek/senet tahsilat bildirimi; gün değişen ilk satırın üstünde gün başlığı
/// gösterilir. <see cref="Yeni"/> son görülenden sonra gelmiş demektir.
/// </summary>
public sealed record TahsilatBildirimGoruntu(TahsilatBildirim Kayit, string GunBasligi, bool GunBasligiGoster, bool Yeni);

/// <summary>
/// Tahsilat makbuzu ekranının zili: plasiyerlerin kestiği çek/senet makbuzlarını sayfa açıkken
/// periyodik çeker, okunmamış sayısını rozet olarak tutar. Zil açılınca okundu işaretlenir.
/// </summary>
public sealed class TahsilatBildirimViewModel : ZilBildirimViewModel
{
    public TahsilatBildirimViewModel(IBildirimService service) : base(service)
    {
    }

    public BulkObservableCollection<TahsilatBildirimGoruntu> Kayitlar { get; } = new();

    protected override int KayitSayisi => Kayitlar.Count;

    protected override async Task<int> ListeyiDoldurAsync(CancellationToken ct)
    {
        var sonuc = await _service.GetTahsilatCekSenetBildirimleriAsync(ct).ConfigureAwait(true);
        ct.ThrowIfCancellationRequested();
        var satirlar = new List<TahsilatBildirimGoruntu>(sonuc.Kayitlar.Count);
        DateTime? oncekiGun = null;
        foreach (var k in sonuc.Kayitlar)
        {
            var gun = k.OlusturmaT?.ToLocalTime().Date;
            // The server lists newest first, so a heading goes above the first row of each day.
            var baslikGoster = satirlar.Count == 0 || gun != oncekiGun;
            oncekiGun = gun;
            satirlar.Add(new TahsilatBildirimGoruntu(k, GunBasligi(gun), baslikGoster,
                YeniMi(k.OlusturmaT, sonuc.SonGorulenZaman)));
        }
        Kayitlar.ReplaceAll(satirlar);
        return sonuc.OkunmamisSayi;
    }

    protected override Task OkunduBildirAsync() => _service.TahsilatOkunduIsaretleAsync();

    /// <summary>"Bugün", "Dün" ya da "5 Mart Çarşamba"; zamanı olmayan kayıt için "Tarihsiz".</summary>
    private static string GunBasligi(DateTime? gun)
    {
        if (gun is not { } g) return "Tarihsiz";
        if (g == DateTime.Today) return "Bugün";
        if (g == DateTime.Today.AddDays(-1)) return "Dün";
        return g.ToString("d MMMM dddd", CultureInfo.GetCultureInfo("tr-TR"));
    }
}
