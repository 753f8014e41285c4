using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace MineDor.Core.Patron;

/// <summary>
/// Patron ve mağaza raporlarının paylaştığı aynı yükleme döngüsü:
/// yükleme bayrağı, hata metni, filtre kopyalarını karşılaştırma,
/// eski isteği iptal etme ve cache'i yok sayma.
/// </summary>
public sealed class PatronRaporYukleyici<TParametre, TVeri> : IPatronRaporDurumu, IDisposable
    where TVeri : class
{
    private readonly Func<TParametre, bool, CancellationToken, Task<TVeri>> _kaynak;
    private readonly Func<Exception, string> _hataMetni;
    private CancellationTokenSource? _iptal;

    /// <summary>
    /// Yükleme sürüyor mu; ilk yükleme bitene kadar true kalır.
    /// </summary>
    public bool Yukleniyor { get; private set; } = true;

    public PatronRaporYukleyici(
        TParametre ilkParametre,
        Func<TParametre, bool, CancellationToken, Task<TVeri>> kaynak,
        Func<Exception, string> hataMetni)
    {
        ArgumentNullException.ThrowIfNull(ilkParametre);
        ArgumentNullException.ThrowIfNull(kaynak);
        ArgumentNullException.ThrowIfNull(hataMetni);
        Parametre = ilkParametre;
        _kaynak = kaynak;
        _hataMetni = hataMetni;
    }

    /// <summary>Görüntülenen filtre/parametre.</summary>
    public TParametre Parametre { get; private set; }

    public TVeri? Veri { get; private set; }
    public string? Hata { get; private set; }

    public bool VeriVar => Veri != null;
    public event EventHandler? Degisti;

    /// <summary>
    /// Parametre değişirse eski cache yok sayılır ve istek yeniden planlanır;
    /// aynı değer için no-op. Değişim olayı yalnız yüklemenin ilk adımından
    /// (iptal + Yukleniyor) sonra gider.
    /// </summary>
    public Task ParametreDegistirAsync(TParametre yeni)
    {
        ArgumentNullException.ThrowIfNull(yeni);
        // Equal parameter values return without clearing data or starting a request, so repeated
        // filter copies cost nothing.
        if (EqualityComparer<TParametre>.Default.Equals(Parametre, yeni))
            return Task.CompletedTask;

        Parametre = yeni;
        // Old data is dropped before reloading so a screen never shows results for the previous
        // filter.
        Veri = default;
        Hata = null;
        return YukleAsync();
    }

    /// <summary>Aynı tarih aralığı, kategori veya sınır kopyasıyla yükleme yapmaz.</summary>
    public Task GuncelleAsync(Func<TParametre, TParametre> donustur)
    {
        ArgumentNullException.ThrowIfNull(donustur);
        return ParametreDegistirAsync(donustur(Parametre));
    }

    public async Task YukleAsync(bool yenile = false)
    {
        // Captured before the old request is cancelled so the result can be checked against the
        // filter that was current when the call began.
        var parametre = Parametre;
        // Cancelling the previous source makes its still-running continuation see
        // IsCancellationRequested and leave Veri, Hata and Yukleniyor untouched.
        _iptal?.Cancel();
        _iptal?.Dispose();
        var iptal = new CancellationTokenSource();
        _iptal = iptal;
        Yukleniyor = true;
        Hata = null;
        Bildir();

        try
        {
            // ConfigureAwait(true) resumes on the caller's context so Degisti handlers run where
            // the screen expects them.
            var veri = await _kaynak(parametre, yenile, iptal.Token).ConfigureAwait(true);
            // A newer load or a parameter change made this result stale; it must not overwrite
            // newer data.
            if (Gecersiz(iptal, parametre))
                return;

            Veri = veri;
        }
        catch (OperationCanceledException) when (iptal.IsCancellationRequested)
        {
            return;
        }
        catch (Exception ex)
        {
            if (!Gecersiz(iptal, parametre))
                Hata = _hataMetni(ex);
        }
        finally
        {
            // Only the newest request clears the loading flag; a superseded one leaves it to its
            // successor, so Yukleniyor never flickers false mid-reload.
            if (!iptal.IsCancellationRequested)
            {
                Yukleniyor = false;
                Bildir();
            }
        }
    }

    /// <summary>Hata bandındaki ×: yükleme durumuna dokunmaz.</summary>
    public void HatayiKapat()
    {
        if (Hata == null)
            return;
        Hata = null;
        Bildir();
    }

    /// <summary>Hata bandına yazar; yükleme durumuna dokunmaz.</summary>
    public void HataBildir(string mesaj)
    {
        Hata = mesaj;
        Bildir();
    }

    /// <summary>
    /// Bekleyen isteği iptal eder ve <see cref="CancellationTokenSource"/>'u bırakır.
    /// </summary>
    public void Dispose()
    {
        // Cancelling here also stops a pending YukleAsync from touching state or raising Degisti
        // after disposal.
        _iptal?.Cancel();
        _iptal?.Dispose();
        _iptal = null;
    }

    private bool Gecersiz(CancellationTokenSource iptal, TParametre parametre)
        => iptal.IsCancellationRequested || !EqualityComparer<TParametre>.Default.Equals(Parametre, parametre);

    private void Bildir()
        => Degisti?.Invoke(this, EventArgs.Empty);
}
