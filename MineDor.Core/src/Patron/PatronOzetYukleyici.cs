/*
 * Loads the summary strip cards. Each YukleAsync cancels the previous call, empties the cards at
 * once when the strip is hidden, and otherwise fetches the pano and turns it into cards with
 * PatronOzetKurallari.Kalemler. Degisti is raised when loading starts and again when it ends.
 */
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>Özet şeridinin verisini yükler: görünürken panoyu ister ve kartları
/// toparlar; yeni yükleme öncekini iptal eder.</summary>
public sealed class PatronOzetYukleyici : IDisposable
{
    private readonly Func<CancellationToken, Task<PatronPano>> _kaynak;
    private CancellationTokenSource? _iptal;

    public IReadOnlyList<PatronOzetKalemi> Kalemler { get; private set; } = [];

    /// <param name="kaynak">Panoyu getiren işlev.</param>
    public PatronOzetYukleyici(Func<CancellationToken, Task<PatronPano>> kaynak)
    {
        ArgumentNullException.ThrowIfNull(kaynak);
        _kaynak = kaynak;
    }

    /// <summary>Depodan yalnız şerit panellerini isteyerek kurar.</summary>
    public PatronOzetYukleyici(IPatronRepository depo)
        : this(ct => depo.PanoAsync(null, PatronOzetKurallari.SeritPanelleri, false, ct))
    {
    }

    public string? HesaplanmaUtc { get; private set; }

    public bool Yukleniyor { get; private set; }

    /// <summary>Yüklenirken ve henüz kart yokken iskelet gösterilir.</summary>
    public bool Iskelet => Yukleniyor && Kalemler.Count == 0;

    /// <summary>
    /// While loading with no cards the skeleton keeps the strip visible; after a failure or an
    /// empty result it hides.
    /// </summary>
    public bool Gorunur => Iskelet || Kalemler.Count > 0;

    public event EventHandler? Degisti;

    /// <param name="gorunur">Görünür değilse istek yapılmaz ve kartlar hemen
    /// silinir.</param>
    public async Task YukleAsync(bool gorunur)
    {
        // Cancelled before the visibility check, so hiding the strip also stops a fetch that is
        // still running.
        _iptal?.Cancel();
        _iptal?.Dispose();
        var iptal = new CancellationTokenSource();
        _iptal = iptal;

        if (!gorunur)
        {
            // When hidden, the source is never called.
            Yaz(PatronOzetKaydi.Bos);
            Yukleniyor = false;
            Bildir();
            return;
        }

        Yukleniyor = true;
        Bildir();
        try
        {
            var pano = await _kaynak(iptal.Token).ConfigureAwait(true);
            // A newer call owns the state now, so this one also leaves Yukleniyor and the event to
            // it.
            if (iptal.IsCancellationRequested) return;
            Yaz(new PatronOzetKaydi(PatronOzetKurallari.Kalemler(pano), pano.HesaplanmaUtc));
        }
        catch when (iptal.IsCancellationRequested)
        {
            return;
        }
        catch
        {
            // Any other failure clears the cards, so the strip hides instead of showing an error.
            Yaz(PatronOzetKaydi.Bos);
        }
        Yukleniyor = false;
        Bildir();
    }

    public void Dispose()
    {
        // Raises no Degisti; the current cards stay as they are.
        _iptal?.Cancel();
        _iptal?.Dispose();
        _iptal = null;
    }

    private void Yaz(PatronOzetKaydi kayit)
    {
        Kalemler = kayit.Kalemler;
        HesaplanmaUtc = kayit.HesaplanmaUtc;
    }

    private void Bildir() => Degisti?.Invoke(this, EventArgs.Empty);
}
