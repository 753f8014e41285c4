/*
 * Holds the state of a payment plan screen. It loads the plan through the repository and
 * recomputes a filtered view whenever the data or a filter changes. It also tracks which months
 * the user has flipped open or closed, removes single items and shows a one-shot notice. Every
 * visible change raises Degisti so the screen redraws. A new load cancels the previous one so only
 * the latest result is applied, and after Dispose, loads and removals return without doing
 * anything.
 */
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Zaman;

namespace MineDor.Core.Patron;

/// <summary>Patron Ödemeler planının durumu: veri, firma/tür süzgeci,
/// bakılan/değişen aylar, çıkarma, bildirim ve yeniden yükleme.</summary>
public sealed class PatronOdemelerDurumu : IDisposable
{
    /// <summary>
    /// Notice text written after a removal succeeds.
    /// </summary>
    public const string Cikarildi = "Çıkarıldı";

    private readonly IOdemePlaniRepository _repository;
    private readonly Func<DateOnly> _cihazGunu;
    private readonly Func<Exception, string> _hataMetni;
    /// <summary>
    /// Cancelled only by Dispose; its token is what a pending removal watches, so starting a new
    /// load never aborts a removal.
    /// </summary>
    private readonly CancellationTokenSource _omur = new();
    /// <summary>
    /// Replaced on each load; cancelling it marks the earlier load as stale.
    /// </summary>
    private CancellationTokenSource? _yuklemeIptali;
    private bool _kapandi;
    /// <summary>
    /// Keys whose state differs from the default; AyiAcKapa swaps in a new set instead of editing
    /// this one.
    /// </summary>
    private HashSet<string> _degistirilenAylar = new(StringComparer.Ordinal);

    /// <param name="cihazGunu">Görünüm hesaplanırken okunan cihaz günü.
    /// Eksikse <see cref="TrZaman.Bugun"/> kullanılır.</param>
    /// <param name="hataMetni">Beklenmedik hatanın ekrandaki cümlesi;
    /// eksikse hatanın kendi mesajı gösterilir.</param>
    public PatronOdemelerDurumu(
        IOdemePlaniRepository repository,
        Func<DateOnly>? cihazGunu = null,
        Func<Exception, string>? hataMetni = null)
    {
        ArgumentNullException.ThrowIfNull(repository);
        _repository = repository;
        _cihazGunu = cihazGunu ?? TrZaman.Bugun;
        _hataMetni = hataMetni ?? (static ex => ex.Message);
    }

    /// <summary>Son yüklenen plan; hiç yüklenmediyse <c>null</c>.</summary>
    public PatronOdemeler? Veri { get; private set; }

    /// <summary>
    /// Starts true so the screen shows loading before the first load finishes.
    /// </summary>
    public bool Yukleniyor { get; private set; } = true;

    /// <summary>Son yükleme yetki olmadığı için başarısız olduysa <c>true</c>.</summary>
    public bool YetkiYok { get; private set; }

    public string? Hata { get; private set; }

    public OdemeFirmaSuzgeci Firma { get; private set; } = OdemeFirmaSuzgeci.Hepsi;

    public OdemeTurSuzgeci Tur { get; private set; } = OdemeTurSuzgeci.Hepsi;

    /// <summary>Açık/kapalı durumu varsayılandan ayrılan ayların anahtarları.</summary>
    public IReadOnlySet<string> DegistirilenAylar => _degistirilenAylar;

    public OdemeGorunumu? Gorunum { get; private set; }

    public bool Cikariliyor { get; private set; }

    public string? Bildirim { get; private set; }

    public bool BildirimHata { get; private set; }

    /// <summary>Durum her değiştiğinde tetiklenir — ekran yeniden çizer.</summary>
    public event EventHandler? Degisti;

    public bool AyAcik(string anahtar)
    {
        var g = Gorunum;
        // Until a view exists, every month counts as closed.
        return g is not null && PatronOdemeKurallari.AyAcikMi(anahtar, g.Bugun, _degistirilenAylar);
    }

    public void FirmaSec(OdemeFirmaSuzgeci firma)
    {
        ArgumentNullException.ThrowIfNull(firma);
        // Picking the current filter again neither recomputes nor raises Degisti.
        if (Equals(Firma, firma)) return;
        Firma = firma;
        Hesapla();
        Bildir();
    }

    public void TurSec(OdemeTurSuzgeci tur)
    {
        if (Tur == tur) return;
        Tur = tur;
        Hesapla();
        Bildir();
    }

    /// <summary>Ayın açık/kapalı durumunu tersine çevirir; iki kez çağrılırsa
    /// başa döner.</summary>
    public void AyiAcKapa(string anahtar)
    {
        ArgumentNullException.ThrowIfNull(anahtar);
        var yeni = new HashSet<string>(_degistirilenAylar, StringComparer.Ordinal);
        // A key that is present is removed, otherwise it is added. For example, toggling "x" on an
        // empty set gives {"x"}, and toggling again gives {} again.
        if (!yeni.Remove(anahtar)) yeni.Add(anahtar);
        _degistirilenAylar = yeni;
        Bildir();
    }

    /// <summary>Ay kapalıysa açar; zaten açıksa hiçbir şey yapmaz.</summary>
    public void AyiAc(string anahtar)
    {
        if (!AyAcik(anahtar)) AyiAcKapa(anahtar);
    }

    public void HatayiKapat()
    {
        if (Hata is null) return;
        Hata = null;
        Bildir();
    }

    /// <summary>Yerel bir hata cümlesini hata kutusuna yazar.</summary>
    public void HataBildir(string mesaj)
    {
        Hata = mesaj;
        Bildir();
    }

    public void BildirimGosterildi()
    {
        if (Bildirim is null) return;
        Bildirim = null;
        BildirimHata = false;
        Bildir();
    }

    /// <summary>Önceki yüklemeyi iptal eder; yalnız en son yüklemenin sonucu
    /// işlenir.</summary>
    public async Task YukleAsync(bool yenile = false)
    {
        if (_kapandi) return;
        // The old load keeps its own local source, so after this cancel its checks see
        // IsCancellationRequested and it leaves state alone.
        _yuklemeIptali?.Cancel();
        _yuklemeIptali?.Dispose();
        var iptal = new CancellationTokenSource();
        _yuklemeIptali = iptal;

        Yukleniyor = true;
        Hata = null;
        Bildir();
        try
        {
            var veri = await _repository.OdemelerAsync(yenile, iptal.Token).ConfigureAwait(true);
            // A newer load or Dispose arrived while awaiting; the fetched plan is dropped.
            if (iptal.IsCancellationRequested) return;
            Veri = veri;
            YetkiYok = false;
            Hesapla();
        }
        catch (OperationCanceledException) when (iptal.IsCancellationRequested)
        {
            // Yeni yükleme başladı — eskiden gelen sonuç dinlenmez.
        }
        catch (Exception ex)
        {
            // Errors from a stale load are ignored; YetkiYok is set only when the exception is
            // OdemePlaniYetkiYokHatasi.
            if (!iptal.IsCancellationRequested)
            {
                Hata = HataCumlesi(ex);
                YetkiYok = ex is OdemePlaniYetkiYokHatasi;
            }
        }
        finally
        {
            // Only the current load clears Yukleniyor, so a stale one cannot end the loading state
            // of its successor.
            if (!iptal.IsCancellationRequested)
            {
                Yukleniyor = false;
                Bildir();
            }
        }
    }

    public async Task CikarAsync(PatronOdemeKalemi kalem, OdemeCikarmaDurumu durum)
    {
        ArgumentNullException.ThrowIfNull(kalem);
        // Only one removal runs at a time; calls during a removal or after Dispose are ignored.
        if (_kapandi || Cikariliyor) return;
        // A blank key or Hicbiri returns without touching state or raising Degisti.
        if (string.IsNullOrWhiteSpace(kalem.Anahtar) || durum == OdemeCikarmaDurumu.Hicbiri) return;

        Cikariliyor = true;
        Bildir();
        var ct = _omur.Token;
        try
        {
            await _repository.CikarAsync(kalem.Anahtar, durum, ct).ConfigureAwait(true);
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
            // Durum kapatıldı — başarı bildirimi verilemez.
            Cikariliyor = false;
            // No Degisti here, since the object has already been disposed.
            return;
        }
        catch (Exception ex)
        {
            Cikariliyor = false;
            // A failed removal goes to the notice with the error flag, not to the Hata box.
            BildirimYaz(HataCumlesi(ex), hata: true);
            Bildir();
            return;
        }

        Cikariliyor = false;
        BildirimYaz(Cikarildi);
        var veri = Veri;
        if (veri is not null)
        {
            // Every item with the same key is removed using ordinal comparison. For example, keys
            // a, b, a with a removed leave only b.
            Veri = veri with { Kalemler = veri.Kalemler
                .Where(k => !string.Equals(k.Anahtar, kalem.Anahtar, StringComparison.Ordinal))
                .ToList() };
        }
        // Recomputing may also reset Firma if the removed item was the last one for that firm.
        Hesapla();
        Bildir();
        // Kalem yerel listeden çıkarıldıktan sonra plan yeniden yüklenir.
        await YukleAsync().ConfigureAwait(true);
    }

    /// <summary>Çıkarma onayı için alacaklı-tutar-vade özeti ve açıklama; Mikro
    /// kaynaklı kalemde kaydın Mikro'da kaldığı notu eklenir.</summary>
    public static string CikarmaOnayMetni(PatronOdemeKalemi kalem)
    {
        ArgumentNullException.ThrowIfNull(kalem);
        var ozet = $"{kalem.Alacakli} · {PatronOdemeKurallari.OdemeTutarMetni(kalem)} · {PatronTarih.IsoToTrTarih(kalem.Vade)}";
        var dip = "Kalem plandan kalkar; \"Son çıkarılanlar\"dan geri alınabilir.";
        // For items whose source PatronOdemeKodlari.MikroMu accepts, an extra sentence is added
        // after the first.
        if (PatronOdemeKodlari.MikroMu(kalem.Kaynak)) dip += " Mikro'daki kayda dokunulmaz, yalnız planda gizlenir.";
        return ozet + "\n\n" + dip;
    }

    public void Dispose()
    {
        // A second Dispose does nothing.
        if (_kapandi) return;
        _kapandi = true;
        _yuklemeIptali?.Cancel();
        _yuklemeIptali?.Dispose();
        _yuklemeIptali = null;
        // Makes a pending CikarAsync take its cancellation branch.
        _omur.Cancel();
        _omur.Dispose();
    }

    private void Hesapla()
    {
        var veri = Veri;
        if (veri is null)
        {
            Gorunum = null;
            return;
        }
        var firmalar = PatronOdemeKurallari.OdemeFirmaSecenekleri(veri.Kalemler);
        // The firm filter is checked against the firms left in the current items and may be
        // replaced here without raising Degisti; callers raise it afterwards.
        Firma = PatronOdemeKurallari.GecerliFirmaSuzgeci(Firma, firmalar);
        // The device day is read again on each recompute, so the view follows a change of day.
        Gorunum = PatronOdemeKurallari.OdemeGorunumu(veri, Firma, Tur, _cihazGunu());
    }

    private string HataCumlesi(Exception ex) =>
        ex is OdemePlaniHatasi ? ex.Message : _hataMetni(ex);

    private void BildirimYaz(string metin, bool hata = false)
    {
        Bildirim = metin;
        // Does not raise Degisti; each caller does that afterwards.
        BildirimHata = hata;
    }

    private void Bildir() => Degisti?.Invoke(this, EventArgs.Empty);
}
