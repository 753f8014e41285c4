/*
 * Provides the view models for feedback tickets: one chat message row, the form that creates a
 * ticket, and the chat page of a single ticket. The create form sends the category, title, text
 * and a device description to the service, then raises Olusturuldu with the new Id. On the chat
 * page, Initialize must run before any command, because it sets the ticket Id and the viewer's
 * role. All loads, sends and resolves go through YukleEtAsync, and a shared generation counter
 * lets only the newest load publish its result.
 */
using System.Linq;
using System.Runtime.InteropServices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;

namespace MineDor.Desktop.ViewModels;

/// <summary>Sohbetteki tek mesajın görünüm modeli.</summary>
public sealed class GeriBildirimMesajVM(Core.Models.GeriBildirimMesaj m, bool izleyenGelistirici)
{
    public string Icerik { get; } = m.Icerik;
    public string Tarih { get; } = m.OlusturmaTarihi;
    /// <summary>Karşı tarafın adı/etiketi (sohbette balon üstünde); yalnız Benim değilken, boşsa null.</summary>
    public string? GonderenEtiket { get; }
        = m.GelistiriciMi == izleyenGelistirici ? null : (m.GonderenAd ?? (m.GelistiriciMi ? "Destek" : "Kullanıcı"));
    /// <summary>Bizden gitti mi.</summary>
    public bool Benim { get; } = m.GelistiriciMi == izleyenGelistirici;
    /// <summary>
    /// GonderenEtiket is null when the message's GelistiriciMi matches the viewer's role, so the
    /// viewer's own bubbles have no label. Otherwise the label is the sender name, falling back to
    /// "Destek" or "Kullanıcı". An empty GonderenAd is not null, so ?? keeps it and this returns
    /// false.
    /// </summary>
    public bool EtiketVar => !string.IsNullOrEmpty(GonderenEtiket);
}

/// <summary>Yeni bir geri bildirim/talep oluşturma. Olusturuldu → oluşan talebin Id'si.</summary>
public sealed partial class GeriBildirimYeniViewModel(IGeriBildirimService service) : ObservableObject
{
    private readonly IGeriBildirimService _service = service;
    /// <summary>Talep oluşunca kaydın Id'siyle tetiklenir.</summary>
    public event Action<long>? Olusturuldu;

    /// <summary>
    /// Sent to the service unchanged; the view is expected to bind it to a category choice.
    /// </summary>
    [ObservableProperty] public partial string Kategori { get; set; } = "oneri";

    [ObservableProperty] public partial string Baslik { get; set; } = string.Empty;

    /// <summary>
    /// Only Icerik and Gonderiliyor re-check GonderCommand, so an empty Baslik does not block
    /// sending.
    /// </summary>
    [NotifyCanExecuteChangedFor(nameof(GonderCommand))]
    [ObservableProperty] public partial string Icerik { get; set; } = string.Empty;

    [NotifyCanExecuteChangedFor(nameof(GonderCommand))]
    [ObservableProperty] public partial bool Gonderiliyor { get; set; }

    [ObservableProperty] public partial string? ErrorMessage { get; set; }
    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);

    /// <summary>
    /// HataVar is computed, so the generated property gives it no change notification; it is raised
    /// here by hand.
    /// </summary>
    partial void OnErrorMessageChanged(string? value) => OnPropertyChanged(nameof(HataVar));

    public bool GonderebMi
        => !Gonderiliyor && !string.IsNullOrWhiteSpace(Icerik);

    [RelayCommand(CanExecute = nameof(GonderebMi))]
    private async Task GonderAsync(CancellationToken ct = default)
    {
        // Setting this before the await makes GonderebMi false, which disables the command while
        // the request is in flight.
        Gonderiliyor = true;
        ErrorMessage = null;
        try
        {
            // ConfigureAwait(true) resumes on the UI context, so the property setters and event
            // handlers that follow run there.
            var id = await _service.OlusturAsync(Kategori, Baslik, Icerik, CihazMeta(), ct).ConfigureAwait(true);
            Olusturuldu?.Invoke(id);
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) when (!ct.IsCancellationRequested)
        {
            // When the token is cancelled, the filter above skips this branch and the cancellation
            // is swallowed with no message.
            ErrorMessage = "Gönderilemedi: " + Services.HataBildir.Mesaj(ex);
        }
        finally { Gonderiliyor = false; }
    }

    // İşletim sistemi açıklaması + uygulama kanalı.
    private static string CihazMeta()
        => RuntimeInformation.OSDescription + " · MineDor Masaüstü";
}

/// <summary>Tek talebin sohbet sayfası: mesaj ekle, listeyi yeniden çek, çözüldüyse kilitle.
/// <see cref="Initialize"/> id+kimlik alır, <see cref="YukleCommand"/> çeker.</summary>
public sealed partial class GeriBildirimThreadViewModel(IGeriBildirimService service) : ObservableObject
{
    private readonly IGeriBildirimService _service = service;
    /// <summary>
    /// _id and _gelistiriciMi stay 0 and false until Initialize is called.
    /// </summary>
    private long _id;
    private bool _gelistiriciMi;
    // Bayat yanıt koruması: her yüklemede artar; tamamlanan eski yükleme kendi nesli eskiyse sonucunu uygulamaz.
    private int _nesil;
    /// <summary>Mesajlar her yüklemede toplu olarak değiştirilir.</summary>
    public BulkObservableCollection<GeriBildirimMesajVM> Mesajlar { get; } = [];

    [ObservableProperty] public partial string Baslik { get; set; } = "Geri Bildirim";
    [ObservableProperty] public partial string? AltBaslik { get; set; }
    [ObservableProperty] public partial string DurumEtiket { get; set; } = string.Empty;
    [ObservableProperty] public partial string DurumHex { get; set; } = "#64748B";
    [ObservableProperty] public partial bool Cozuldu { get; set; }
    [ObservableProperty] public partial bool IsLoading { get; set; }
    [NotifyCanExecuteChangedFor(nameof(GonderCommand))]
    [ObservableProperty] public partial bool Gonderiliyor { get; set; }
    [ObservableProperty] public partial bool Cozuluyor { get; set; }
    [NotifyCanExecuteChangedFor(nameof(GonderCommand))] [ObservableProperty] public partial string YeniMesaj { get; set; } = string.Empty;
    [ObservableProperty] public partial string? ErrorMessage { get; set; }

    /// <summary>
    /// These computed properties get no automatic notification; YukleEtAsync raises them in its
    /// finally block.
    /// </summary>
    public bool GirisAcik => !Cozuldu;
    public bool CozGoster => _gelistiriciMi && !Cozuldu;
    public bool MesajlarBos => Mesajlar.Count == 0 && !IsLoading && ErrorMessage is null;

    public bool GonderebMi
        => !Gonderiliyor && !Cozuldu && !string.IsNullOrWhiteSpace(YeniMesaj);

    /// <summary>Açık talebin Id'si.</summary>
    public long BildirimId => _id;

    public void Initialize(GeriBildirimThreadArg arg)
    {
        _id = arg.Id;
        _gelistiriciMi = arg.GelistiriciMi;
    }

    /// <summary>Spinner ve hata satırıyla tam yükleme.</summary>
    [RelayCommand]
    private Task YukleAsync(CancellationToken ct = default) => YukleEtAsync(spinner: true, ct);

    /// <summary>Spinner/hata olmadan sessiz tazeleme (bayat yanıt yayınlanmaz).</summary>
    public Task SessizYenileAsync(CancellationToken ct = default) => YukleEtAsync(spinner: false, ct);

    private async Task YukleEtAsync(bool spinner, CancellationToken ct)
    {
        // Example: load A takes generation 1, then load B takes 2. If A finishes last, it sees 1
        // != 2 and returns without touching the page.
        int nesil = ++_nesil;
        if (spinner)
        {
            IsLoading = true;
            ErrorMessage = null;
            // MesajlarBos reads IsLoading and ErrorMessage, so it must be re-raised after they
            // change.
            OnPropertyChanged(nameof(MesajlarBos));   // yükleme sürerken boş-state gösterilmesin
        }
        try
        {
            var d = await _service.GetDetayAsync(_id, ct).ConfigureAwait(true);
            // A token cancelled during the fetch throws here, and the first catch swallows it
            // before any data is applied.
            ct.ThrowIfCancellationRequested();
            if (nesil != _nesil) return;   // bu arada yeni bir yükleme başlamış; eski sonuç yayınlanmaz
            ErrorMessage = null;           // bu defa başarılı; eski hata satırı kalmasın
            Baslik = d.BaslikGoster;
            // Developers see the sender next to the category; users see the category only.
            AltBaslik = _gelistiriciMi && !string.IsNullOrWhiteSpace(d.GonderenAd)
                ? $"{d.KategoriEtiket} · {d.GonderenAd}" : d.KategoriEtiket;
            DurumEtiket = d.DurumEtiket;
            DurumHex = d.DurumHex;
            Cozuldu = d.Cozuldu;
            Mesajlar.ReplaceAll(d.Mesajlar.Select(m => new GeriBildirimMesajVM(m, _gelistiriciMi)));
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) when (!ct.IsCancellationRequested)
        {
            // The error line appears only for a spinner load that is still the newest and has no
            // messages yet. When older messages exist, they stay on screen and the failure is
            // silent.
            if (spinner && nesil == _nesil && Mesajlar.Count == 0) ErrorMessage = "Talep alınamadı: " + Services.HataBildir.Mesaj(ex);
        }
        finally
        {
            // The finally block runs even after a stale return, so the derived flags and
            // CanExecute are refreshed on every path.
            if (spinner) IsLoading = false;
            OnPropertyChanged(nameof(GirisAcik));
            OnPropertyChanged(nameof(CozGoster));
            OnPropertyChanged(nameof(MesajlarBos));
            GonderCommand.NotifyCanExecuteChanged();
        }
    }

    [RelayCommand(CanExecute = nameof(GonderebMi))]
    private async Task GonderAsync(CancellationToken ct = default)
    {
        var metin = YeniMesaj.Trim();
        // CanExecute already rejects whitespace; this check guards direct calls to the method.
        if (metin.Length == 0) return;
        Gonderiliyor = true;
        ErrorMessage = null;
        try
        {
            await _service.MesajEkleAsync(_id, metin, ct).ConfigureAwait(true);
            // The box is cleared only after the service accepts the message, so a failed send
            // keeps the typed text.
            YeniMesaj = string.Empty;
            // YukleEtAsync catches its own errors, so a failed reload never reaches this method's
            // error line.
            await YukleAsync(ct).ConfigureAwait(true);
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) when (!ct.IsCancellationRequested)
        {
            ErrorMessage = "Mesaj gönderilemedi: " + Services.HataBildir.Mesaj(ex);
        }
        finally { Gonderiliyor = false; }
    }

    [RelayCommand]
    private async Task CozAsync(CancellationToken ct = default)
    {
        // CozCommand has no CanExecute, so this guard is the only thing that stops a double
        // resolve.
        if (Cozuluyor || Cozuldu) return;   // çift-dokunuşa karşı koruma
        Cozuluyor = true;
        ErrorMessage = null;
        try
        {
            await _service.CozAsync(_id, ct).ConfigureAwait(true);
            // The reload reads Cozuldu from the service, which closes the input and hides the
            // resolve button.
            await YukleAsync(ct).ConfigureAwait(true);
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) when (!ct.IsCancellationRequested)
        {
            ErrorMessage = "Çözülemedi: " + Services.HataBildir.Mesaj(ex);
        }
        finally { Cozuluyor = false; }
    }
}
