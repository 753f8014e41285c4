using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// E-belge XML'lerini klasöre indirme ekranı. Listele komutu tarih aralığındaki belgeleri
/// alır, Aktar komutu her belgenin XML'ini seçilen klasöre tek tek indirip yazar.
/// Aktarım ilerleme göstergesi, "varsa atla" seçeneği, sonuç özeti ve iptal destekler.
/// </summary>
public sealed partial class EBelgeXmlViewModel : ObservableObject
{
    private readonly ICariService _service;

    public EBelgeXmlViewModel(ICariService service)
    {
        _service = service;
        Belgeler = new BulkObservableCollection<EBelge>();
        Baslangic = new DateTimeOffset(DateTime.Today.AddDays(-30));
        Bitis = new DateTimeOffset(DateTime.Today);
        VarOlaniAtla = true;
    }

    /// <summary>Son listelemenin belgeleri.</summary>
    public BulkObservableCollection<EBelge> Belgeler { get; }

    /// <summary>Listeleme aralığının başlangıç tarihi.</summary>
    [ObservableProperty]
    private DateTimeOffset _baslangic;

    /// <summary>Listeleme aralığının bitiş tarihi.</summary>
    [ObservableProperty]
    private DateTimeOffset _bitis;

    /// <summary>0 = Hepsi, 1 = Satış, 2 = Alış.</summary>
    [ObservableProperty]
    private int _yonIndeksi;

    /// <summary>
    /// Seçili olunca, hedef klasörde aynı ada sahip bir <c>.xml</c> varsa yeniden indirilmiyor.
    /// Varsayılan açık.
    /// </summary>
    [ObservableProperty]
    private bool _varOlaniAtla;

    /// <summary>Listeleme sürerken true.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ListeVar))]
    [NotifyPropertyChangedFor(nameof(OzetMetni))]
    public partial bool IsLoading { get; set; }

    /// <summary>Listeleme hatasının kullanıcıya gösterilen metni.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HataVar))]
    public partial string? ErrorMessage { get; set; }

    /// <summary>ErrorMessage dolu mu — XAML'in gösteren/gizleyen bağlaması için.</summary>
    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);

    /// <summary>Son listeleme üst sınırda kesildi mi — ipucu amaçlı, engellemiyor.</summary>
    [ObservableProperty]
    public partial bool SinirAsildi { get; set; }

    /// <summary>Son listelemede XML'i indirilebilir belge sayısı — hepsi aktarılırsa bu kadar dosya.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ListeVar))]
    [NotifyPropertyChangedFor(nameof(OzetMetni))]
    public partial int BelgeSayisi { get; set; }

    /// <summary>Listeleme bitti ve en az bir belge var mı.</summary>
    public bool ListeVar => !IsLoading && BelgeSayisi > 0;

    /// <summary>Listenin durumunu özetleyen tek satırlık metin.</summary>
    public string? OzetMetni => IsLoading
        ? "Listeleniyor…"
        : BelgeSayisi == 0
            ? "Bu aralıkta XML'i indirilebilir belge yok."
            : $"{BelgeSayisi} belge listelendi.";

    /// <summary>Aktarım sürerken true.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IlerlemeMetni))]
    public partial bool AktarimSuruyor { get; set; }

    /// <summary>Aktarımda şu ana kadar ele alınan belge sayısı.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IlerlemeMetni))]
    public partial int Islenen { get; set; }

    /// <summary>Diske yazılan belge sayısı.</summary>
    [ObservableProperty]
    public partial int Yazilan { get; set; }

    /// <summary>
    /// Var olan dosya yüzünden atlanan ya da indirilemeyen belgeler — Yazilan+Atlanan her zaman
    /// Islenen'e eşit kalıyor.
    /// </summary>
    [ObservableProperty]
    public partial int Atlanan { get; set; }

    /// <summary>Şu an indirilen belge — ör. "GID2026000000099". Bkz. <see cref="AktarimSuruyor"/>.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IlerlemeMetni))]
    public partial string? SuAnkiBelge { get; set; }

    /// <summary>Aktarım bitince dolar. Bkz. <see cref="SonucVar"/>.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SonucVar))]
    public partial string? SonucMetni { get; set; }

    /// <summary>SonucMetni dolu mu — XAML'in gösteren/gizleyen bağlaması için.</summary>
    public bool SonucVar => !string.IsNullOrWhiteSpace(SonucMetni);

    /// <summary>
    /// İlerleme çubuğunun üstündeki okunabilir özet — ör. "37/50 — GID2026000000037".
    /// Sadece <see cref="AktarimSuruyor"/> doğruyken dolu; değilken boş.
    /// </summary>
    public string IlerlemeMetni => AktarimSuruyor ? $"{Islenen}/{BelgeSayisi} — {SuAnkiBelge}" : string.Empty;

    /// <summary>
    /// Any index other than 1 or 2 falls back to "HEPSI", so an out-of-range selection lists every
    /// direction.
    /// </summary>
    private string? Yon => YonIndeksi switch
    {
        1 => "SATIS",
        2 => "ALIS",
        _ => "HEPSI"
    };

    [RelayCommand]
    private async Task ListeleAsync(CancellationToken ct = default)
    {
        if (AktarimSuruyor)
            return;
        IsLoading = true;
        ErrorMessage = null;
        SonucMetni = null;
        SinirAsildi = false;
        try
        {
            // ConfigureAwait(true) keeps the continuation on the UI thread, which the following
            // collection and property updates need.
            var liste = await _service.GetEBelgelerAsync(DateOnly.FromDateTime(Baslangic.Date), DateOnly.FromDateTime(Bitis.Date), Yon, ct).ConfigureAwait(true);
            // A cancellation that arrives after the service returns still leaves the old list
            // untouched.
            ct.ThrowIfCancellationRequested();
            // The count is taken from the list returned by the service, not from the collection,
            // so BelgeSayisi matches what was received.
            Belgeler.ReplaceAll(liste.Belgeler);
            BelgeSayisi = liste.Belgeler.Count;
            SinirAsildi = liste.SinirAsildi;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // İptal sessizce yutuluyor.
        }
        catch (Exception ex)
        {
            ErrorMessage = HataBildir.Mesaj(ex);
            // After a failure the list is emptied so that a stale list is not shown next to the
            // error.
            Belgeler.ReplaceAll(null);
            BelgeSayisi = 0;
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand(IncludeCancelCommand = true)]
    private async Task AktarAsync(string? klasor, CancellationToken ct = default)
    {
        // With no folder or an empty list the command does nothing and leaves the previous result
        // text as it is.
        if (AktarimSuruyor || Belgeler.Count == 0 || string.IsNullOrWhiteSpace(klasor))
            return;
        AktarimSuruyor = true;
        Islenen = 0;
        Yazilan = 0;
        Atlanan = 0;
        SonucMetni = null;
        ErrorMessage = null;
        // Aynı dosya adına düşen belgeler birbirini ezmesin: ilk gelen adı olduğu gibi alır,
        // sonrakilere UUID kuyruğu eklenir.
        var kullanilanAdlar = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        string? ilkHata = null;
        var iptalEdildi = false;
        try
        {
            // The loop walks a snapshot, so a relisting that replaces Belgeler mid-transfer cannot
            // break the enumeration; the AktarimSuruyor guard in ListeleAsync also blocks that.
            foreach (var belge in Belgeler.ToList())
            {
                // Cancellation is checked before Islenen is incremented, so the counters still
                // satisfy Yazilan + Atlanan = Islenen after a cancel.
                ct.ThrowIfCancellationRequested();
                Islenen++;
                SuAnkiBelge = belge.BelgeNoMetni;
                // DosyaAdiSec runs before the skip check, so even a skipped document reserves its
                // name, and a later document with the same base name gets the UUID suffix instead
                // of colliding.
                var yol = Path.Combine(klasor, DosyaAdiSec(belge, kullanilanAdlar) + ".xml");
                // With VarOlaniAtla off, an existing file is overwritten by WriteAllBytesAsync.
                if (VarOlaniAtla && File.Exists(yol))
                {
                    Atlanan++;
                    continue;
                }
                try
                {
                    var icerik = await _service.GetEBelgeXmlAsync(belge.Uuid, belge.Yon, belge.BelgeNo, ct).ConfigureAwait(true);
                    // Writing only after the download completes means a failed download leaves no
                    // partial file; a failure during the write itself may.
                    await File.WriteAllBytesAsync(yol, icerik, ct).ConfigureAwait(true);
                    Yazilan++;
                }
                catch (Exception) when (ct.IsCancellationRequested)
                {
                    // İptal belge hatası sayılmıyor; dış catch'e bırakılıyor.
                    throw;
                }
                catch (Exception ex)
                {
                    // Tek belgenin hatası aktarımı durdurmuyor; ilk hata sonuç metnine ekleniyor.
                    Atlanan++;
                    // Only the first error is kept, so the result text stays a single line however
                    // many documents fail.
                    ilkHata ??= $"{belge.BelgeNoMetni}: {HataBildir.Mesaj(ex)}";
                }
            }
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            iptalEdildi = true;
        }
        finally
        {
            // The summary is built in finally, so after a cancel or an unexpected exception the
            // counters so far are still reported; only a cancel gets the prefix.
            AktarimSuruyor = false;
            SuAnkiBelge = null;
            var onEk = iptalEdildi ? "İptal edildi — " : string.Empty;
            SonucMetni = $"{onEk}{Yazilan} dosya yazıldı, {Atlanan} belge atlandı.";
            if (ilkHata is not null)
                SonucMetni += " İlk hata → " + ilkHata;
        }
    }

    /// <summary>
    /// Belgenin dosya adını döner; ad daha önce kullanıldıysa UUID'nin ilk sekiz karakteri
    /// kuyruk olarak eklenir.
    /// </summary>
    private static string DosyaAdiSec(EBelge belge, HashSet<string> kullanilan)
    {
        // Two documents named "A" with UUIDs "1234abcd-…" and "9876ef01-…" become "A" and
        // "A_9876ef01"; a third with the same name and UUID prefix would again get "A_9876ef01".
        var taban = belge.DosyaAdi;
        if (!kullanilan.Add(taban))
        {
            // Math.Min keeps the range valid when the UUID is shorter than eight characters.
            var eke = belge.Uuid[..Math.Min(8, belge.Uuid.Length)];
            taban = $"{taban}_{eke}";
            kullanilan.Add(taban);
        }
        return taban;
    }
}
