/*
 * Holds code shared by the patron screens. PatronHata turns an exception into a message: it reads
 * the HTTP status from ApiHata.KodZinciri, tries a screen-specific sentence, and otherwise falls
 * back to ApiHata.Mesaj. PatronEkranTabani runs the load cycle: YukleAsync cancels any earlier
 * load, calls the subclass's VeriyiCekAsync, and lets only the newest load write Hata and
 * Yukleniyor. Every change re-raises the derived visibility flags. PatronFirmaBellegi is a static,
 * process-wide list of firms that any screen can read or replace.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Patron ekranlarının ortak hata metni. Önce <see cref="PatronHataMetni"/>'nin özel
/// cümlesine bakar; yoksa <see cref="ApiHata.Mesaj"/>'a düşer.
/// </summary>
public static class PatronHata
{
    /// <summary>
    /// Uses PatronHataMetni.Coz as the resolver for screen-specific sentences.
    /// </summary>
    public static string Mesaj(Exception ex) => Mesaj(ex, PatronHataMetni.Coz);

    /// <summary>
    /// Sunucunun ilgili modülü kapalı bildirip bildirmediği.
    /// </summary>
    public static bool ModulKapaliMi(Exception ex)
    {
        ArgumentNullException.ThrowIfNull(ex);
        // The status code is passed as an int?, or as null when the chain yields none.
        return PatronHataMetni.ModulKapaliMi(Deger(ApiHata.KodZinciri(ex)), ApiHata.SunucununMesaji(ex));
    }

    public static string Mesaj(Exception ex, Func<int?, string?, string?> coz)
    {
        ArgumentNullException.ThrowIfNull(coz);

        var kod = Deger(ApiHata.KodZinciri(ex));
        // The resolver runs only when a status code exists. When there is no code, or the resolver
        // returns null, the generic ApiHata message is used.
        var ozelEslesme = kod is null ? null : coz(kod, ApiHata.SunucununMesaji(ex));
        return ozelEslesme ?? ApiHata.Mesaj(ex);
    }

    /// <summary>
    /// Casts the status enum to its numeric value and keeps null as null.
    /// </summary>
    private static int? Deger(System.Net.HttpStatusCode? h) => h is { } v ? (int)v : null;
}

/// <summary>
/// Patron modüllerinin ortak yaşam döngüsü. Yükleniyor, hata, tazeleme ve içerik
/// durumlarını bir kez tutar; XAML bunları bağlar.
/// </summary>
public abstract class PatronEkranTabani : ObservableObject, IDisposable
{
    protected PatronEkranTabani()
    {
    }

    private CancellationTokenSource? _iptal;
    /// <summary>
    /// Starts true, so before the first load finishes (with no data yet) the full loading screen
    /// shows.
    /// </summary>
    private bool _yukleniyor = true;
    private string? _hata;

    /// <summary>Alt sınıf "veri geldi mi" sorusunu kendi alanıyla cevaplar.</summary>
    public abstract bool VeriVar { get; }

    protected abstract Task VeriyiCekAsync(bool yenile, CancellationToken ct);

    public bool Yukleniyor
    {
        get => _yukleniyor;
        private set
        {
            // SetProperty returns true only when the value actually changed, so setting the same
            // value raises nothing.
            if (SetProperty(ref _yukleniyor, value))
            {
                DurumuYansit();
            }
        }
    }

    public string? Hata
    {
        get => _hata;
        set
        {
            if (SetProperty(ref _hata, value))
            {
                DurumuYansit();
            }
        }
    }

    /// <summary>
    /// An error made only of whitespace counts as no error.
    /// </summary>
    public bool HataVar => !string.IsNullOrWhiteSpace(Hata);

    public bool TazelemeGorunur => Yukleniyor && VeriVar;
    public bool HataSeridiGorunur => HataVar && VeriVar;
    /// <summary>
    /// With no data, a running load shows the loading screen. When the load ends with an error, the
    /// error screen replaces it; with data present, the same error appears only as a strip.
    /// </summary>
    public bool YuklemeEkraniGorunur => Yukleniyor && !VeriVar;
    public bool HataEkraniGorunur => !Yukleniyor && HataVar && !VeriVar;
    public bool IcerikGorunur => VeriVar;
    public bool YenileEtkin => !Yukleniyor;

    /// <summary>Yükleme ekranındaki satır — hangi ekran dönüyor olursa olsun aynı cümle.</summary>
    public string YuklemeNotu => "Muhasebe ve ticari kayıtlar okunuyor…";

    public void HatayiKapat() => Hata = null;

    public async Task YukleAsync(bool yenile = false)
    {
        // Cancels the earlier load. Because of its IsCancellationRequested checks, that load then
        // writes neither Hata nor Yukleniyor.
        _iptal?.Cancel();
        _iptal?.Dispose();
        // The local variable keeps this call's own source, so later checks still see its token
        // after _iptal has been replaced by a newer call.
        var iptal = new CancellationTokenSource();
        _iptal = iptal;

        Yukleniyor = true;
        Hata = null;

        try
        {
            await VeriyiCekAsync(yenile, iptal.Token);
            // A load that was superseded returns here; finally then also skips resetting
            // Yukleniyor.
            if (iptal.IsCancellationRequested)
            {
                return;
            }

            // VeriVar may have changed while Yukleniyor is still true, so the flags are raised
            // now.
            DurumuYansit();
        }
        catch (OperationCanceledException) when (iptal.IsCancellationRequested)
        {
            // Yenisi başladı; o yazacak.
        }
        catch (Exception ex)
        {
            // Errors from a cancelled load are dropped; the newer load sets its own state.
            if (!iptal.IsCancellationRequested)
            {
                Hata = PatronHata.Mesaj(ex);
            }
        }
        finally
        {
            if (!iptal.IsCancellationRequested)
            {
                Yukleniyor = false;
            }
        }
    }

    /// <summary>Veri geldikten sonra türeyen görünüm alanlarını yeniler.</summary>
    protected virtual void AlanlariYansit() { }

    /// <summary>
    /// AlanlariYansit runs first, so subclass fields are up to date before the flags that depend on
    /// VeriVar are raised.
    /// </summary>
    protected void DurumuYansit()
    {
        AlanlariYansit();
        foreach (var alan in YansitilanAlanlar)
        {
            OnPropertyChanged(alan);
        }
    }

    /// <summary>
    /// Bu tabanın durum değişince yayınladığı özellik adları.
    /// </summary>
    private static readonly string[] YansitilanAlanlar =
    [
        nameof(VeriVar),
        nameof(HataVar),
        nameof(TazelemeGorunur),
        nameof(HataSeridiGorunur),
        nameof(YuklemeEkraniGorunur),
        nameof(HataEkraniGorunur),
        nameof(IcerikGorunur),
        nameof(YenileEtkin),
    ];

    /// <summary>
    /// Cancels any running load, so its later writes are skipped.
    /// </summary>
    public virtual void Dispose()
    {
        _iptal?.Cancel();
        _iptal?.Dispose();
        _iptal = null;
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Ekranların paylaştığı firma belleği.
/// </summary>
public static class PatronFirmaBellegi
{
    public static IReadOnlyList<PatronFirma> Firmalar
    {
        get => _firmalar;
        // A null assignment is stored as an empty array, so readers never see null.
        set => _firmalar = value ?? Array.Empty<PatronFirma>();
    }

    /// <summary>
    /// The field is volatile, so a replacement list reference is visible to readers on any thread.
    /// </summary>
    private static volatile IReadOnlyList<PatronFirma> _firmalar = Array.Empty<PatronFirma>();
}
