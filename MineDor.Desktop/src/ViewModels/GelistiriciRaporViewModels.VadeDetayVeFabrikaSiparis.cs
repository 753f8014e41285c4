/*
 * Two view models back report panels. VadeDetayViewModel loads one account's open-item breakdown
 * and formats its amounts and dates into display rows. FabrikaSiparisOnerisiViewModel loads a
 * factory order suggestion report together with the hidden-group list, then builds rows in two
 * stages. SatirlariYenidenHesapla drops hidden groups and computes each suggested quantity for
 * HedefAy into _tumGoruntuler, and SatirlariFiltrele narrows that list into Satirlar by the search
 * text. Hiding or showing a group calls the service first, then refreshes the local key set and
 * the rows.
 */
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

/// <summary>
/// Display row for one open item; Tahsilat is set from the sign of the amount when the row is
/// built.
/// </summary>
public sealed record VadeDetaySatiriGoruntu(
    string VadeTarihiText,
    string IslemTarihiText,
    string Tur,
    string TutarText,
    bool Tahsilat);

/// <summary>Bir carinin açık kalem kırılımı — açılan panelde lazy derinleştirme.</summary>
public sealed partial class VadeDetayViewModel : ObservableObject
{
    private readonly IGelistiriciService _service;

    public VadeDetayViewModel(IGelistiriciService service)
    {
        _service = service;
        Cari = string.Empty;
        _unvan = string.Empty;
        _netBakiyeText = "—";
        _ortalamaVadeText = "—";
        Satirlar = new BulkObservableCollection<VadeDetaySatiriGoruntu>();
    }

    public string Cari { get; private set; }

    [ObservableProperty] private string _unvan;
    [ObservableProperty] private string _netBakiyeText;
    [ObservableProperty] private string _ortalamaVadeText;
    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private string? _errorMessage;
    public BulkObservableCollection<VadeDetaySatiriGoruntu> Satirlar { get; }

    /// <summary>
    /// Must run before YukleCommand, because an empty or blank Cari makes the load return without
    /// doing anything.
    /// </summary>
    public void Initialize(string cari) => Cari = cari;

    [RelayCommand]
    private async Task YukleAsync(CancellationToken ct = default)
    {
        if (string.IsNullOrWhiteSpace(Cari)) return;
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            // ConfigureAwait(true) resumes on the captured context, so the bound properties below
            // are set there rather than on a pool thread.
            var r = await _service.GetCariVadeDetayAsync(Cari, ct).ConfigureAwait(true);
            ct.ThrowIfCancellationRequested();
            // A blank title falls back to the account code, so the header is never empty when a
            // code exists.
            Unvan = string.IsNullOrWhiteSpace(r.Unvan) ? r.Kod : r.Unvan;
            NetBakiyeText = RaporBicim.Tl(r.NetBakiye);
            OrtalamaVadeText = RaporBicim.IsoTr(r.OrtalamaVade);
            // Negative amounts mark collections: a row with Tutar -150 gets Tahsilat true, and a
            // row with 200 gets false.
            Satirlar.ReplaceAll(r.Satirlar.Select(s => new VadeDetaySatiriGoruntu(
                RaporBicim.IsoTr(s.VadeTarihi),
                RaporBicim.IsoTr(s.Tarih),
                s.Tur,
                RaporBicim.Tl(s.Tutar),
                s.Tutar < 0)).ToList());
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            // Cancellation is swallowed by the filter above, so only real failures reach this
            // message.
            ErrorMessage = "Detay yüklenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }
}

/// <summary>Hedef ay sayısına göre fabrika sipariş önerisi; gizlenen gruplar listeden elenir.</summary>
public sealed partial class FabrikaSiparisOnerisiViewModel : ObservableObject
{
    private readonly IGelistiriciService _service;

    public FabrikaSiparisOnerisiViewModel(IGelistiriciService service)
    {
        _service = service;
        Satirlar = new BulkObservableCollection<FabrikaSatirGoruntu>();
        _tumGoruntuler = new List<FabrikaSatirGoruntu>();
        _aramaMetni = string.Empty;
        Engelliler = new BulkObservableCollection<FabrikaEngel>();
        // Case-insensitive, so keys "ab" and "AB" count as the same hidden group.
        _engelliKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Defaults to 2; each change also raises the four HedefAyNSecili flags so the selector buttons
    /// refresh.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(HedefAy1Secili), nameof(HedefAy2Secili), nameof(HedefAy3Secili), nameof(HedefAy4Secili))]
    private int _hedefAy = 2;

    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private string? _errorMessage;

    public BulkObservableCollection<FabrikaSatirGoruntu> Satirlar { get; }

    /// <summary>
    /// Every row left after hidden groups are removed, before the search filter; Satirlar is always
    /// a subset of it.
    /// </summary>
    private readonly List<FabrikaSatirGoruntu> _tumGoruntuler;

    [ObservableProperty] private string _aramaMetni;

    public BulkObservableCollection<FabrikaEngel> Engelliler { get; }

    public bool GizliVar => Engelliler.Count > 0;
    public string GizliEtiket => Engelliler.Count > 0 ? $"Gizlenenler ({Engelliler.Count})" : "Gizlenenler";

    private FabrikaSiparisOnerisiRapor? _rapor;
    public bool RaporVar => _rapor is not null;
    /// <summary>
    /// True only when a loaded report has no visible rows at all, as opposed to AramaEslesmeYok,
    /// where rows exist but none match the search.
    /// </summary>
    public bool BosListe => RaporVar && !IsLoading && _tumGoruntuler.Count == 0;
    public bool AramaEslesmeYok => RaporVar && !IsLoading && _tumGoruntuler.Count > 0 && Satirlar.Count == 0;

    /// <summary>Ekranda etkin olan gizlenen anahtarlar (engellilerle eşleşen satırlar elenir).</summary>
    private readonly HashSet<string> _engelliKeys;

    /// <summary>
    /// Out-of-range input is clamped, so 0 becomes 1 and 7 becomes 4.
    /// </summary>
    [RelayCommand]
    private void HedefAySec(int ay) => HedefAy = Math.Clamp(ay, 1, 4);

    public bool HedefAy1Secili => HedefAy == 1;
    public bool HedefAy2Secili => HedefAy == 2;
    public bool HedefAy3Secili => HedefAy == 3;
    public bool HedefAy4Secili => HedefAy == 4;

    partial void OnHedefAyChanged(int value)
    {
        // Recomputes locally from the loaded report with OnerilenHesapla; the service is not
        // called again.
        if (_rapor is not null) SatirlariYenidenHesapla();
    }

    partial void OnAramaMetniChanged(string value) => SatirlariFiltrele();

    [RelayCommand]
    private async Task YukleAsync(CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            // Both requests start before either is awaited, so they run concurrently.
            var raporTask = _service.GetFabrikaSiparisOnerisiAsync(HedefAy, ct);
            var engellilerTask = EngellileriGetirSafeAsync(ct);
            var r = await raporTask.ConfigureAwait(true);
            ct.ThrowIfCancellationRequested();
            _rapor = r;
            // Awaited only after _rapor is set, and this helper never throws, so the report still
            // shows if the hidden list fails.
            var engelliler = await engellilerTask.ConfigureAwait(true);
            // Hidden keys must be in place before the rows are rebuilt, or hidden groups would
            // briefly appear.
            SetEngelliler(engelliler);
            SatirlariYenidenHesapla();
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            ErrorMessage = "Öneri yüklenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
            // These are computed properties without their own change events, so they are raised by
            // hand after every load, whether it succeeds or fails.
            OnPropertyChanged(nameof(RaporVar));
            OnPropertyChanged(nameof(BosListe));
            OnPropertyChanged(nameof(AramaEslesmeYok));
        }
    }

    /// <summary>
    /// Any exception, including cancellation, yields an empty list, which means nothing is hidden
    /// for that load.
    /// </summary>
    private async Task<IReadOnlyList<FabrikaEngel>> EngellileriGetirSafeAsync(CancellationToken ct)
    {
        try
        {
            return await _service.GetFabrikaEngellilerAsync(ct).ConfigureAwait(true);
        }
        catch
        {
            return Array.Empty<FabrikaEngel>();
        }
    }

    private void SatirlariYenidenHesapla()
    {
        if (_rapor is null) return;
        var goruntuler = new List<FabrikaSatirGoruntu>();
        foreach (var x in _rapor.Satirlar)
        {
            if (_engelliKeys.Contains(x.GrupAnahtari)) continue;
            // o is the suggested quantity; it sets the text with the unit appended and trimmed
            // when Birim is empty, the highlight flag, and one of two colour strings.
            var o = FabrikaSiparisOnerisiRapor.OnerilenHesapla(x, HedefAy);
            goruntuler.Add(new FabrikaSatirGoruntu(
                x.GrupAnahtari,
                x.GrupAd,
                x.Birim,
                x.BirimTutarsiz,
                RaporBicim.Miktar(x.AylikOrt),
                RaporBicim.Miktar(x.Eldeki),
                RaporBicim.Miktar(x.OnayliAcik),
                RaporBicim.Miktar(x.NetEldeki),
                (RaporBicim.Miktar(o) + " " + x.Birim).Trim(),
                o > 0,
                o > 0 ? "#F59E0B" : "#64748B",
                x.Son12Ay));
        }
        // The list is cleared and refilled in place, because the field is readonly and the filter
        // reads from it.
        _tumGoruntuler.Clear();
        _tumGoruntuler.AddRange(goruntuler);
        SatirlariFiltrele();
    }

    private void SatirlariFiltrele()
    {
        // No tokens, for example blank search text, means every row in _tumGoruntuler is shown.
        var tokenlar = TurkceArama.Tokenize(AramaMetni);
        IEnumerable<FabrikaSatirGoruntu> src = _tumGoruntuler;
        if (tokenlar.Length > 0)
            src = src.Where(g => TurkceArama.IcerirHepsi(g.AramaIndeks, tokenlar));
        Satirlar.ReplaceAll(src.ToList());
        OnPropertyChanged(nameof(BosListe));
        OnPropertyChanged(nameof(AramaEslesmeYok));
    }

    private void SetEngelliler(IReadOnlyList<FabrikaEngel> liste)
    {
        // Rebuilt from the given list, so any key added locally and missing from that list is
        // dropped.
        _engelliKeys.Clear();
        foreach (var e in liste) _engelliKeys.Add(e.GrupAnahtari);
        Engelliler.ReplaceAll(liste);
        OnPropertyChanged(nameof(GizliVar));
        OnPropertyChanged(nameof(GizliEtiket));
    }

    public async Task GizleAsync(string grupAnahtari, string grupAd)
    {
        ErrorMessage = null;
        try
        {
            // If the service throws, local state is left untouched and only the error message
            // changes.
            await _service.FabrikaEngelleAsync(grupAnahtari, grupAd);
            // Added locally first so the row disappears right away; SetEngelliler below then
            // replaces the set with the service's list.
            _engelliKeys.Add(grupAnahtari);
            SatirlariYenidenHesapla();
            var liste = await _service.GetFabrikaEngellilerAsync();
            SetEngelliler(liste);
            OnPropertyChanged(nameof(BosListe));
        }
        catch (Exception ex)
        {
            ErrorMessage = "Gizlenemedi: " + HataBildir.Mesaj(ex);
        }
    }

    public async Task GosterAsync(string grupAnahtari)
    {
        ErrorMessage = null;
        try
        {
            await _service.FabrikaEngelKaldirAsync(grupAnahtari);
            _engelliKeys.Remove(grupAnahtari);
            // Reloads both the report and the hidden list; this is skipped when the command cannot
            // execute, for example while a load is already running.
            if (YukleCommand.CanExecute(null))
                await YukleCommand.ExecuteAsync(null);
        }
        catch (Exception ex)
        {
            ErrorMessage = "Geri açılamadı: " + HataBildir.Mesaj(ex);
        }
    }
}
