using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Vade Ortalama sayfası — yalnız-okuma: sıralama çubuğu + plasiyerin cari listesi (vade/gün) + ödeme takvimi.
/// Plasiyer <c>Initialize</c> ile sonradan set edilir (ctor parametresi değildir).</summary>
public sealed partial class VadeOrtalamaViewModel : ObservableObject
{
    private readonly IGelistiriciService _service;
    private IReadOnlyList<VadeOrtalamaCari> _hamCariler;

    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private string? _errorMessage;
    [ObservableProperty, NotifyPropertyChangedFor(nameof(BayatUyari))] private string? _yenilemeHatasi;

    /// <summary>"Son veriler gösteriliyor" uyarısı gösterilsin mi: <see cref="YenilemeHatasi"/> dolu VE elde <b>eski</b> bir liste var — hata yüzü (<see cref="ErrorMessage"/>, liste hiç yok) ayrı.</summary>
    public bool BayatUyari => YenilemeHatasi is { Length: > 0 } && Cariler.Count > 0;

    /// <summary>Plasiyer — public get, private set, Initialize ile set edilir.</summary>
    public string Plasiyer { get; private set; }

    [ObservableProperty, NotifyPropertyChangedFor(nameof(SiralamaLabel))]
    private VadeSiralama _siralama;
    public string SiralamaLabel => MineDor.Core.Models.VadeSiralamaExtensions.Label(Siralama);

    /// <summary>Rapor başlığı — plasiyer adı doluysa plasiyer adı, yoksa «Vade Ortalama».</summary>
    public string Baslik => string.IsNullOrWhiteSpace(Plasiyer) ? "Vade Ortalama" : Plasiyer;

    /// <summary>Cari listesi — sıralamaya göre YENİDEN oluşturulur.</summary>
    public BulkObservableCollection<VadeOrtalamaCariGoruntu> Cariler { get; }
    /// <summary>Ödeme takvimi özeti.</summary>
    public BulkObservableCollection<VadeTakvimGoruntu> Takvim { get; }

    /// <summary>Takvim kartı görünürlüğü.</summary>
    public bool TakvimVar => Takvim.Count > 0;
    /// <summary>«Açık vadeli cari yok».</summary>
    public bool CarilerBos => Cariler.Count == 0 && !IsLoading && ErrorMessage == null;
    /// <summary>Sıralama çubuğu görünürlüğü — ham listede en az bir cari varsa.</summary>
    public bool SiralamaGorunur => _hamCariler.Count > 0;

    /// <summary>Initialize(plasiyer) — sayfayı açan taraftan beslenen plasiyer; yükleme <see cref="YukleCommand"/> ile yapılır.</summary>
    public void Initialize(string plasiyer)
    {
        Plasiyer = plasiyer;
        // Baslik is derived from Plasiyer and has no setter of its own, so the title binding needs
        // this explicit notification.
        OnPropertyChanged(nameof(Baslik));
    }

    public VadeOrtalamaViewModel(IGelistiriciService service)
    {
        _service = service;
        Plasiyer = string.Empty; // Initialize ile sonradan set edilir
        Cariler = new BulkObservableCollection<VadeOrtalamaCariGoruntu>();
        Takvim = new BulkObservableCollection<VadeTakvimGoruntu>();
        // Starting with an empty array keeps SiralamaGorunur and the sort callback working before
        // the first load.
        _hamCariler = Array.Empty<VadeOrtalamaCari>();
    }

    /// <summary>YukleAsync(ct) — Plasiyer boşsa sessiz çıkış; liste + takvim paralel yüklenir; liste sıralanıp projekte edilir; takvim etiketlenir.</summary>
    [RelayCommand]
    private async Task YukleAsync(CancellationToken ct = default)
    {
        // Until Initialize supplies a salesperson, loading does nothing and the error state stays
        // untouched.
        if (string.IsNullOrWhiteSpace(Plasiyer)) return;

        IsLoading = true;
        ErrorMessage = null;
        // Clearing this first makes BayatUyari false while the refresh runs, so an old warning
        // does not outlive the new attempt.
        YenilemeHatasi = null; // «Yenile» başlangıcında son hata etiketi temizlenir.

        try
        {
            // Paralel fetch; sonuçlar ana iş parçacığında işlenir.
            var carilerTask = _service.GetVadeOrtalamaCarilerAsync(Plasiyer, ct);
            var takvimTask = _service.GetVadeTakvimiAsync(Plasiyer, ct);
            // ConfigureAwait(true) resumes on the UI thread, which the collection replacements and
            // property notifications below rely on.
            await Task.WhenAll(carilerTask, takvimTask).ConfigureAwait(true);
            // WhenAll can finish normally after the token fires, so this check turns a late
            // cancellation into the silent catch instead of replacing the lists with results
            // nobody waits for.
            ct.ThrowIfCancellationRequested();
            _hamCariler = carilerTask.Result;
            ProjeksiyonuYenile();
            Takvim.ReplaceAll(takvimTask.Result.Select(t => new VadeTakvimGoruntu(
                DonemText: RaporBicim.Donem(t.Donem),
                TutarText: RaporBicim.Tl(t.Tutar),
                Gecmis: t.Donem.Equals("GECMIS", StringComparison.OrdinalIgnoreCase),
                Tahsilat: t.Tutar < 0)).ToList());
        }
        catch (Exception) when (ct.IsCancellationRequested) { /* iptal — sessiz */ }
        catch (Exception ex)
        {
            // A failure with no list on screen becomes the full error state; with an older list
            // still shown it only sets the refresh error, so the stale rows stay visible under the
            // BayatUyari warning.
            if (Cariler.Count == 0) ErrorMessage = "Vade ortalama yüklenemedi: " + HataBildir.Mesaj(ex);
            else YenilemeHatasi = "Liste yenilenemedi: " + HataBildir.Mesaj(ex); // eski liste korunur; BayatUyari ile gösterilir
        }
        finally
        {
            IsLoading = false;
            // These values are computed, not stored, so they must be raised by hand after every
            // load, success or failure, or the bound visibility stays stale.
            OnPropertyChanged(nameof(TakvimVar));
            OnPropertyChanged(nameof(CarilerBos));
            OnPropertyChanged(nameof(SiralamaGorunur));
            OnPropertyChanged(nameof(BayatUyari));
        }
    }

    /// <summary>
    /// Changing the sort only reprojects the raw list already held; it never fetches again and
    /// leaves Takvim untouched.
    /// </summary>
    partial void OnSiralamaChanged(VadeSiralama value) => ProjeksiyonuYenile();

    /// <summary>Seçili sıralamaya göre eksen (vadesi-geçmiş / tutar-desc) + projeksiyon — takvimden bağımsız (Takvim dokunulmaz).
    /// Hem yüklemeden hem sıralama değişiminden (<c>OnSiralamaChanged</c>) elde tutulan ham listeyle çağrılır.</summary>
    private void ProjeksiyonuYenile()
    {
        // The overdue order puts the smallest day difference first and breaks ties by the larger
        // overdue amount; every other choice sorts by net balance, highest first.
        var sirali = Siralama switch
        {
            VadeSiralama.VadesiGecmis => _hamCariler.OrderBy(c => c.GunFark).ThenByDescending(c => c.VadesiGecmis),
            _ => _hamCariler.OrderByDescending(c => c.NetBakiye),
        };
        // The overdue line is shown only in overdue mode and only for customers whose overdue
        // amount is above zero.
        var gecmisModu = Siralama == VadeSiralama.VadesiGecmis;
        Cariler.ReplaceAll(sirali.Select(c => new VadeOrtalamaCariGoruntu(
            Kod: c.Kod, Unvan: c.Unvan,
            GrupKodu: c.GrupKodu, GrupHex: RaporBicim.GrupHex(c.GrupKodu),
            NetBakiyeText: RaporBicim.Tl(c.NetBakiye), OrtalamaVadeText: RaporBicim.IsoTr(c.OrtalamaVade),
            GunFarkText: RaporBicim.GunFarkText(c.GunFark), GunFarkHex: RaporBicim.GunFarkHex(c.GunFark),
            VadesiGecmisText: "Vadesi geçmiş: " + RaporBicim.Tl(c.VadesiGecmis),
            VadesiGecmisGoster: gecmisModu && c.VadesiGecmis > 0)).ToList()); // yalnız gecmisModu VE gerçekten vadesi geçmiş.
        // CarilerBos and SiralamaGorunur depend on the lists just replaced, so they are raised
        // here too, because a sort change never passes through the load's finally block.
        OnPropertyChanged(nameof(CarilerBos));
        OnPropertyChanged(nameof(SiralamaGorunur));
    }
}

/// <summary>Vade Ortalama liste satırı — ham <see cref="VadeOrtalamaCari"/>'den formatlanmış: rakam-text + ton hex.</summary>
public sealed record VadeOrtalamaCariGoruntu(string Kod, string Unvan, string GrupKodu, string GrupHex, string NetBakiyeText, string OrtalamaVadeText, string GunFarkText, string GunFarkHex, string VadesiGecmisText, bool VadesiGecmisGoster);

/// <summary>Ödeme takvimi dönem özeti satırı.</summary>
public sealed record VadeTakvimGoruntu(string DonemText, string TutarText, bool Gecmis, bool Tahsilat);
