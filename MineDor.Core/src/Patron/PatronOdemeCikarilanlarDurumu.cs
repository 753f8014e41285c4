/*
 * Holds the UI-free state of a list of removed payments from the last Gun days, and a view listens
 * to Degisti and rereads the properties after each change. YukleAsync replaces the whole list and
 * cancels any earlier load, so only the newest result is applied. GeriAlAsync restores one row per
 * id at a time: the id is tracked in a set that is replaced on each change, and on success the row
 * is dropped locally and PlanDegisti is set. After Dispose, loads and restores return at once, and
 * operations it cancels finish without raising Degisti. DurumSatiri and ZamanMetni are static
 * formatters for a row's status line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Zaman;

namespace MineDor.Core.Patron;

/// <summary>
/// PatronOdemeCikarilanlarDialog'ın durumu: çıkarılan (silinmeyen) ödemeler
/// listesi. UI-bağımsız; dialog yalnız kendi yaşam döngüsünü devreder.
/// </summary>
public sealed class PatronOdemeCikarilanlarDurumu : IDisposable
{
    /// <summary>
    /// Success text written to Bildirim after a restore the server accepts.
    /// </summary>
    public const string GeriAlindi = "Plana geri alındı";

    /// <summary>
    /// Default look-back window passed to CikarilanlarAsync.
    /// </summary>
    public const int VarsayilanGun = 30;

    private readonly IOdemePlaniRepository _repository;
    /// <summary>
    /// Turns exceptions other than OdemePlaniHatasi into display text, and defaults to the
    /// exception's Message.
    /// </summary>
    private readonly Func<Exception, string> _hataMetni;

    /// <summary>
    /// Belongs only to the current load and is replaced on each YukleAsync, so a slower earlier
    /// request cannot overwrite a newer one.
    /// </summary>
    private CancellationTokenSource? _yuklemeIptali;

    /// <summary>
    /// Cancelled by Dispose; restore requests run on its token.
    /// </summary>
    private readonly CancellationTokenSource _omur = new();
    private bool _kapandi;

    public PatronOdemeCikarilanlarDurumu(
        IOdemePlaniRepository repository,
        int gun = VarsayilanGun,
        Func<Exception, string>? hataMetni = null)
    {
        ArgumentNullException.ThrowIfNull(repository);
        _repository = repository;
        Gun = gun;
        _hataMetni = hataMetni ?? (ex => ex.Message);
    }

    public int Gun { get; }

    public IReadOnlyList<PatronCikarilanOdeme>? Liste { get; private set; }

    /// <summary>
    /// Starts true so the view shows loading before the first YukleAsync completes.
    /// </summary>
    public bool Yukleniyor { get; private set; } = true;

    public string? Hata { get; private set; }

    public bool YetkiYok { get; private set; }

    /// <summary>
    /// Replaced with a new set rather than mutated, so a set the view read earlier through
    /// GeriAliniyor keeps its contents.
    /// </summary>
    private HashSet<int> _geriAliniyor = new();

    public IReadOnlySet<int> GeriAliniyor => _geriAliniyor;

    /// <summary>
    /// Başarılı bir geri alma ile plan değişti mi işareti.
    /// </summary>
    public bool PlanDegisti { get; private set; }

    public string? Bildirim { get; private set; }

    public bool BildirimHata { get; private set; }

    public event EventHandler? Degisti;

    public void HatayiKapat()
    {
        if (Hata is null)
        {
            return;
        }

        Hata = null;
        Bildir();
    }

    public void HataBildir(string mesaj)
    {
        Hata = mesaj;
        Bildir();
    }

    public void BildirimGosterildi()
    {
        if (Bildirim is null)
        {
            return;
        }

        Bildirim = null;
        BildirimHata = false;
        Bildir();
    }

    /// <summary>İlk yükleme ve tüm-sayfa yeniden-çekme: insert-then-swap.</summary>
    public async Task YukleAsync()
    {
        if (_kapandi)
        {
            return;
        }

        // The new source is also kept in the local iptal, so the checks below test this call's
        // source even after a later call replaces the field.
        _yuklemeIptali?.Cancel();
        _yuklemeIptali?.Dispose();
        var iptal = new CancellationTokenSource();
        _yuklemeIptali = iptal;

        Yukleniyor = true;
        Hata = null;
        Bildir();
        try
        {
            var liste = await _repository.CikarilanlarAsync(Gun, iptal.Token)
                .ConfigureAwait(true);
            // A newer load or Dispose may cancel during the await even when the repository returns
            // normally, and then the result is dropped.
            if (iptal.IsCancellationRequested)
            {
                return;
            }

            Liste = liste;
            YetkiYok = false;
        }
        catch (OperationCanceledException) when (iptal.IsCancellationRequested)
        {
            // Dialog kapandı (Dispose) — kapanan bir dialog'da "yüklenemedi"
            // gösterilmez.
        }
        catch (Exception ex)
        {
            if (!iptal.IsCancellationRequested)
            {
                Hata = HataCumlesi(ex);
                // Set only for OdemePlaniYetkiYokHatasi; any other failure clears it, as a
                // successful load does.
                YetkiYok = ex is OdemePlaniYetkiYokHatasi;
            }
        }
        finally
        {
            // A superseded load leaves Yukleniyor and the notification to the newer load.
            if (!iptal.IsCancellationRequested)
            {
                Yukleniyor = false;
                Bildir();
            }
        }
    }

    /// <summary>
    /// Tek satırın çıkarmasını geri alır: sunucu onaylayınca satır listeden
    /// kaldırılır; sunucu reddederse satır listede kalır ve hata bildirilir.
    /// </summary>
    public async Task GeriAlAsync(PatronCikarilanOdeme satir)
    {
        ArgumentNullException.ThrowIfNull(satir);
        var id = satir.Id;
        // A second tap on a row whose restore is still running is ignored.
        if (_kapandi || _geriAliniyor.Contains(id))
        {
            return;
        }

        _geriAliniyor = new HashSet<int>(_geriAliniyor) { id };
        Bildir();
        var ct = _omur.Token;
        try
        {
            await _repository.GeriAlAsync(id, ct).ConfigureAwait(true);
            // The row is removed locally without a refetch; a null Liste stays null.
            Liste = Liste?.Where(s => s.Id != id).ToList();
            PlanDegisti = true;
            // No notification here: the single Bildir after finally reports both the message and
            // the cleared in-flight id.
            BildirimYaz(GeriAlindi, hata: false);
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
            // Dialog kapandı — kapanmış dialog'da bildirim gösterilmez.
            return;
        }
        catch (Exception ex)
        {
            BildirimYaz(HataCumlesi(ex), hata: true);
        }
        finally
        {
            // The id is released on failure too, so the row can be tried again.
            var kalan = new HashSet<int>(_geriAliniyor);
            kalan.Remove(id);
            _geriAliniyor = kalan;
        }

        Bildir();
    }

    /// <summary>
    /// Kaydedilmiş durumun Türkçe özeti, dolu parçalarıyla: durum etiketi,
    /// çıkaran ve çıkarma zamanı.
    /// </summary>
    public static string DurumSatiri(PatronCikarilanOdeme satir)
    {
        ArgumentNullException.ThrowIfNull(satir);
        // Blank Cikaran or CikarmaZamani parts are left out, so separators never double; with both
        // blank the result is just the status label.
        var parcalar = new List<string> { PatronOdemeKodlari.Etiket(satir.Durum) };
        if (!string.IsNullOrWhiteSpace(satir.Cikaran))
        {
            parcalar.Add(satir.Cikaran);
        }

        if (!string.IsNullOrWhiteSpace(satir.CikarmaZamani))
        {
            parcalar.Add(ZamanMetni(satir.CikarmaZamani));
        }

        return string.Join(" · ", parcalar);
    }

    /// <summary>
    /// UTC ISO zamanını görüntü saat diliminde tarihe çevirir; okunamazsa
    /// ham metin (en çok 16 hane).
    /// </summary>
    public static string ZamanMetni(string? utcIso)
    {
        if (string.IsNullOrWhiteSpace(utcIso))
        {
            return string.Empty;
        }

        var tam = utcIso.Trim();
        (int Hane, string Bicim)[] bicimler =
        [
            (19, "yyyy-MM-dd'T'HH:mm:ss"),
            (16, "yyyy-MM-dd'T'HH:mm"),
        ];
        foreach (var (hane, bicim) in bicimler)
        {
            // Only the prefix is parsed, so fractional seconds and any Z or offset suffix are
            // ignored and the text is treated as UTC. A 24-character text ending in ".123Z"
            // matches the 19-character format; text with minutes only falls through to the
            // 16-character one.
            if (tam.Length >= hane
                && DateTime.TryParseExact(
                    tam[..hane],
                    bicim,
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None,
                    out var zaman))
            {
                // Unspecified kind with a zero offset builds the UTC instant that TrZaman.Yerel
                // converts for display.
                return TrZaman
                    .Yerel(new DateTimeOffset(
                        DateTime.SpecifyKind(zaman, DateTimeKind.Unspecified),
                        TimeSpan.Zero))
                    .ToString("dd.MM.yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // Unparsable text is shown raw and cut to 16 characters.
        return tam.Length <= 16 ? tam : tam[..16];
    }

    public void Dispose()
    {
        if (_kapandi)
        {
            return;
        }

        // Set first; YukleAsync and GeriAlAsync check it and return early.
        _kapandi = true;
        _yuklemeIptali?.Cancel();
        _yuklemeIptali?.Dispose();
        _yuklemeIptali = null;
        // Cancels any in-flight restore, whose catch then returns without notifying.
        _omur.Cancel();
        _omur.Dispose();
    }

    /// <summary>
    /// OdemePlaniHatasi messages are shown as they are.
    /// </summary>
    private string HataCumlesi(Exception ex) =>
        ex is OdemePlaniHatasi ? ex.Message : _hataMetni(ex);

    private void BildirimYaz(string metin, bool hata)
    {
        Bildirim = metin;
        BildirimHata = hata;
    }

    private void Bildir() => Degisti?.Invoke(this, EventArgs.Empty);
}
