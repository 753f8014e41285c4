using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>Zil listesindeki manuel onay bildirimi; <see cref="Yeni"/> son görülenden sonra gelmiş demektir.</summary>
public sealed record OnayBildirimGoruntu(OnayBildirim Kayit, bool Yeni);

/// <summary>
/// Bekleyen siparişler ekranının zili: manuel onay bildirimlerini sayfa açıkken periyodik
/// çeker, okunmamış sayısını rozet olarak tutar. Zil açılınca okundu işaretlenir.
/// </summary>
public sealed class BildirimViewModel : ZilBildirimViewModel
{
    public BildirimViewModel(IBildirimService service) : base(service)
    {
    }

    public BulkObservableCollection<OnayBildirimGoruntu> Kayitlar { get; } = new();

    protected override int KayitSayisi => Kayitlar.Count;

    protected override async Task<int> ListeyiDoldurAsync(CancellationToken ct)
    {
        var sonuc = await _service.GetOnayBildirimleriAsync(ct).ConfigureAwait(true);
        ct.ThrowIfCancellationRequested();
        Kayitlar.ReplaceAll(sonuc.Kayitlar.Select(k => new OnayBildirimGoruntu(
            k, YeniMi(k.OlusturmaT, sonuc.SonGorulenZaman))).ToList());
        return sonuc.OkunmamisSayi;
    }

    protected override Task OkunduBildirAsync() => _service.OkunduIsaretleAsync();
}
