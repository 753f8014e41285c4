/*
 * Backs a single account's detail screen by combining the account record, lazily fetched contact
 * data, a link note, related accounts and unprocessed incoming invoice drafts with the statement
 * logic inherited from HareketFoyViewModelBase. Initialize must run first: it sets Cari, clears
 * per-account blocks and resets the statement. The async loaders then run independently, keyed by
 * the account code. Each skips a repeat request, and each drops its result if another account was
 * opened while it awaited. Loaded drafts are merged into the statement rows by SatirlariOr and
 * shift the displayed balance through BakiyeDuzeltmesi. LoadHareketlerAsync loads the statement
 * and resolves an optional highlight target.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Cari detay: bilgi satırları (Adres/Telefon/Cep), bağlantı notu, ilgili cariler,
/// hesap hareketleri ve Mikro'ya işlenmemiş gelen fatura taslakları.
/// </summary>
public sealed partial class CariDetayViewModel : HareketFoyViewModelBase
{
    /// <summary>
    /// Culture-aware, case-insensitive comparer used only by CariAra to order results by Unvan
    /// under tr-TR rules, which treat dotted and dotless i differently from invariant ordering.
    /// </summary>
    private static readonly StringComparer TrSiralayici =
        StringComparer.Create(CultureInfo.GetCultureInfo("tr-TR"), true);

    // Vurgu (?tip=&seri=&sira=): hedef hareket satırı — Initialize'da tutulur,
    // hareketler gelince satırlarda eşleştirilir.
    private int? _vurguEvrakTip;
    /// <summary>
    /// A null or empty series means the series is not compared when matching the highlight target.
    /// </summary>
    private string? _vurguSeri;
    private int? _vurguSira;

    /// <summary>Vurgulanacak satır bulununca fırlar; satır VurguluRow'da.</summary>
    public event EventHandler? VurguHazir;
    /// <summary>Vurgulanacak satır (bulunamadıysa null).</summary>
    public HareketRowViewModel? VurguluRow { get; private set; }

    private readonly IGelenBelgeService _gelenBelgeService;
    /// <summary>
    /// Code of the account whose drafts loaded successfully; while it equals the open account,
    /// TaslakYukleAsync returns without fetching, and Initialize clears it when a different account
    /// opens.
    /// </summary>
    private string? _taslakBasariliCari;
    /// <summary>
    /// The draft fetch in progress and the code it was started for, kept so a second call for the
    /// same account does not start another request.
    /// </summary>
    private Task? _taslakIsi;
    private string? _taslakIsiKod;

    [ObservableProperty] public partial Cari? Cari { get; set; }

    /// <summary>Föy cari kodu — Cari?.Kod.</summary>
    protected override string? FoyCariKod => Cari?.Kod;

    private readonly IAuthService _authService;
    /// <summary>
    /// Contact data for the open account, or null until IletisimYukleCekirdekAsync stores it;
    /// BilgiSatirlari reads its address and phone.
    /// </summary>
    private CariIletisim? _iletisim;
    /// <summary>
    /// Same success-cache role as _taslakBasariliCari, for contact data.
    /// </summary>
    private string? _iletisimBasariliCari;
    private Task? _iletisimIsi;
    private string? _iletisimIsiKod;

    /// <summary>
    /// Becomes true once a draft fetch has finished, on success or on a non-cancellation failure;
    /// it is reset only when Initialize opens a different account, and raises no change
    /// notification.
    /// </summary>
    public bool TaslakSonuclandi { get; private set; }

    /// <summary>Bakiye düzeltmesi = TaslakToplami.</summary>
    protected override decimal BakiyeDuzeltmesi => TaslakToplami;

    /// <summary>Bakiyeye dahil taslak toplamı.</summary>
    public decimal TaslakToplami => GelenBelge.TaslakToplami(TaslakBelgeler);
    /// <summary>
    /// Drives the balance breakdown; a zero draft total hides it even when drafts exist.
    /// </summary>
    public bool TaslakKirilimVar => TaslakToplami != 0;

    /// <summary>"Güncel Bakiye" etiketi (kırılım varken taslak dahil).</summary>
    public string GuncelBakiyeBasligi =>
        TaslakKirilimVar ? "Güncel Bakiye (taslak dahil)" : "Güncel Bakiye";

    // Bekleyen bölümü başlığı.
    public string TaslakBolumBasligi =>
        $"Mikro'ya işlenmemiş {TaslakBelgeler.Count} gelen fatura ekstreye eklendi" +
        " · bakiyeden düşülüyor";

    public string DeftereIslenmisMetni => FmtTl(HamBakiye);
    /// <summary>
    /// Always rendered with a leading minus from the absolute value, so a total of 1250 or -1250
    /// both display as "-" followed by FmtTl(1250).
    /// </summary>
    public string TaslakEtkisiMetni => "-" + FmtTl(Math.Abs(TaslakToplami));

    /// <summary>
    /// İşlenmemiş (taslak) gelen faturalar — hareketlerle harmanlanır ve görünür
    /// bakiyeye dahil olur.
    /// </summary>
    public BulkObservableCollection<GelenBelge> TaslakBelgeler { get; } = [];

    // Bağlı cari notu (CariDetay).
    public BaglantiNotuGorunum Baglanti { get; } = new();

    public BulkObservableCollection<IlgiliCariKaydi> IlgiliCariler { get; } = [];

    public CariDetayViewModel(ICariService cariService, IGelenBelgeService gelenBelgeService, IAuthService authService)
        : base(cariService)
    {
        // The draft service supplies draft invoices and their PDF/XML; the auth service supplies
        // the current user for the note-editing permission.
        _gelenBelgeService = gelenBelgeService;
        _authService = authService;
    }

    /// <summary>
    /// Navigasyondan cari nesnesi ile initialize (vurgusuz).
    /// </summary>
    public void Initialize(Cari cari) => Initialize(cari, null, null, null);

    /// <summary>
    /// Vurgulu initialize: tam evrak anahtarı. Hareketler yüklenince eşleşen satır
    /// VurguluRow'da hazırlanır + VurguHazir fırlar.
    /// </summary>
    public void Initialize(Cari cari, int? vurguEvrakTip, string? vurguSeri, int? vurguSira)
    {
        // Assigning Cari also triggers OnCariChanged, which refreshes the info rows.
        Cari = cari;
        BaglantiHamYaz(cari.CariDetay);
        // Görünür alt blokları TEMİZLE — eski cari kaydı yeni caride kısa süre görünmesin.
        IlgiliCariler.ReplaceAll([]);
        IlgiliCariDegisti();
        _vurguEvrakTip = vurguEvrakTip;
        _vurguSeri = vurguSeri;
        _vurguSira = vurguSira;
        // Cleared so a row matched for a previously opened account cannot be reported again.
        VurguluRow = null;
        // Başka cari açılırsa taslaklar yeniden çekilsin.
        if (!string.Equals(_taslakBasariliCari, cari.Kod, StringComparison.OrdinalIgnoreCase))
        {
            _taslakBasariliCari = null;
            TaslakSonuclandi = false;
            TaslakBelgeler.ReplaceAll([]);
            TaslakDegisti();
        }
        // İletişim bilgisi de aynı şekilde yeniden çekilsin.
        if (!string.Equals(_iletisimBasariliCari, cari.Kod, StringComparison.OrdinalIgnoreCase))
        {
            _iletisimBasariliCari = null;
            // Dropping old contact data makes BilgiSatirlari fall back to what the Cari record
            // alone provides until the new fetch completes.
            _iletisim = null;
        }
        BilgiSatirlariDegisti();
        // The statement is reset with the account's stored balance values; rows arrive later
        // through LoadAsync.
        FoyuSifirla(cari.Bakiye, cari.BakiyeDurumu, cari.FormatlanmisBakiye);
    }

    partial void OnCariChanged(Cari? value) => BilgiSatirlariDegisti();

    /// <summary>Alan/değer bilgi satırları.</summary>
    public IReadOnlyList<CariBilgiSatiri> BilgiSatirlari =>
        Cari is null
            ? []
            : CariBilgiSatirlari.Olustur(Cari, _iletisim?.AdresMetni, _iletisim?.Telefon);

    /// <summary>
    /// Returns the value of the first row of the given kind, or an empty string when no such row
    /// was built.
    /// </summary>
    private string BilgiDegeri(CariBilgiTuru tur) =>
        BilgiSatirlari.FirstOrDefault(s => s.Tur == tur)?.Deger ?? string.Empty;

    public string AdresMetni => BilgiDegeri(CariBilgiTuru.Adres);
    public string TelefonMetni => BilgiDegeri(CariBilgiTuru.Telefon);
    public string CepTelefonuMetni => BilgiDegeri(CariBilgiTuru.CepTelefonu);

    /// <summary>
    /// BilgiSatirlari and the three text properties are computed, so they must be re-announced
    /// whenever Cari or _iletisim changes.
    /// </summary>
    private void BilgiSatirlariDegisti()
    {
        OnPropertyChanged(nameof(BilgiSatirlari));
        OnPropertyChanged(nameof(AdresMetni));
        OnPropertyChanged(nameof(TelefonMetni));
        OnPropertyChanged(nameof(CepTelefonuMetni));
    }

    /// <summary>
    /// Cari iletişim bilgisini (adres/telefon) bir kez çeker; aynı cari için tekrar
    /// veya süren bir yükleme varken yeni istek açmaz.
    /// </summary>
    public Task IletisimYukleAsync(CancellationToken ct = default)
    {
        var kod = Cari?.Kod;
        if (string.IsNullOrEmpty(kod)) return Task.CompletedTask;
        if (string.Equals(_iletisimBasariliCari, kod, StringComparison.OrdinalIgnoreCase)) return Task.CompletedTask;
        // While a fetch for the same account is still running, a second call returns an already
        // completed task rather than the running one. A caller awaiting it may therefore continue
        // before the contact data has arrived.
        if (_iletisimIsi is { IsCompleted: false }
            && string.Equals(_iletisimIsiKod, kod, StringComparison.OrdinalIgnoreCase)) return Task.CompletedTask;
        // The code is recorded before the task starts so an overlapping call for the same account
        // sees the running fetch.
        _iletisimIsiKod = kod;
        _iletisimIsi = IletisimYukleCekirdekAsync(kod, ct);
        return _iletisimIsi;
    }

    private async Task IletisimYukleCekirdekAsync(string kod, CancellationToken ct)
    {
        try
        {
            var iletisim = await CariService.GetIletisimAsync(kod, ct);
            ct.ThrowIfCancellationRequested();
            // If another account was opened while awaiting, the result is discarded and no success
            // is recorded, so returning to this account fetches again.
            if (!string.Equals(Cari?.Kod, kod, StringComparison.OrdinalIgnoreCase)) return;
            _iletisim = iletisim;
            _iletisimBasariliCari = kod;
            BilgiSatirlariDegisti();
        }
        catch (Exception) when (ct.IsCancellationRequested) { return; }
        catch (Exception ex) { Services.HataBildir.Sessiz(ex, "IletisimYukleAsync"); }
    }

    /// <summary>Bağlantı notunu düzenleme yetkisi (oturumdaki kullanıcıya göre).</summary>
    public bool BaglantiDuzenlenebilir => CariBaglantiSartiDuzenleme.DuzenleyebilirMi(_authService.CurrentUser);
    /// <summary>
    /// Add and edit are mutually exclusive: add only when editing is allowed and no note exists,
    /// edit only when one does.
    /// </summary>
    public bool BaglantiEkleGoster       => BaglantiDuzenlenebilir && !Baglanti.Var;
    public bool BaglantiDuzenleGoster    => BaglantiDuzenlenebilir && Baglanti.Var;

    private void BaglantiHamYaz(string? ham)
    {
        // The three properties below depend on the note's state, so they are re-announced after
        // every write.
        Baglanti.Ham = ham;
        OnPropertyChanged(nameof(BaglantiDuzenlenebilir));
        OnPropertyChanged(nameof(BaglantiEkleGoster));
        OnPropertyChanged(nameof(BaglantiDuzenleGoster));
    }

    /// <summary>
    /// Düzenleme kaydedilince: Cari.CariDetay ve bağlantı notu güncellenir
    /// (boş metin notu kaldırır).
    /// </summary>
    public void BaglantiKaydedildi(string yeniMetin)
    {
        // Whitespace-only input becomes null, so saving "   " removes the note rather than storing
        // blanks.
        var norm = string.IsNullOrWhiteSpace(yeniMetin) ? null : yeniMetin;
        // A non-destructive copy with the new note replaces Cari, which also raises the Cari
        // change notifications.
        if (Cari is not null) Cari = Cari with { CariDetay = norm };
        BaglantiHamYaz(norm);
    }

    /// <summary>Ilgili Cariler sekmesi.</summary>
    public bool IlgiliCariVar => IlgiliCariler.Count > 0;
    public string IlgiliCariEtiketi => $"İlgili Cariler ({IlgiliCariler.Count})";
    [ObservableProperty] public partial bool CariListesiHazir { get; set; }

    /// <summary>Cari listesinden (önbellek yoksa servisten) ilgili carileri bulur.</summary>
    public async Task IlgiliCarileriYukleAsync(CancellationToken ct = default)
    {
        var kod = Cari?.Kod;
        if (string.IsNullOrEmpty(kod)) return;

        // The cached account list is preferred; the service is called only when no cache exists.
        IReadOnlyList<Cari>? kaynak = CariService.CachedCariler;
        if (kaynak is null)
        {
            try { kaynak = await CariService.GetCarilerAsync(null, ct); }
            catch (Exception) when (ct.IsCancellationRequested) { return; }
            catch (Exception ex) { Services.HataBildir.Sessiz(ex, "IlgiliCarileriYukleAsync"); return; }
        }
        // Re-checked after the await because the user may have opened another account meanwhile.
        if (!string.Equals(Cari?.Kod, kod, StringComparison.OrdinalIgnoreCase)) return; // bu arada başka cari seçildi

        var gercek = kaynak.FirstOrDefault(c => string.Equals(c.Kod, kod, StringComparison.OrdinalIgnoreCase));
        // The note from the list fills in only when none is present, so a note already shown or
        // just edited is not overwritten.
        if (gercek is not null && !Baglanti.Var) BaglantiHamYaz(gercek.CariDetay);

        // Falls back to the open Cari when its code is not in the list.
        IlgiliCariler.ReplaceAll(IlgiliCari.Bul(gercek ?? Cari!, kaynak));
        IlgiliCariDegisti();
        CariListesiHazir = true;
    }

    private void IlgiliCariDegisti()
    {
        OnPropertyChanged(nameof(IlgiliCariVar));
        OnPropertyChanged(nameof(IlgiliCariEtiketi));
    }

    /// <summary>AutoSuggestBox arama: önbellekteki cariler içinde (açık cari hariç) tüm kelimeleri içerenler.</summary>
    public IReadOnlyList<Cari> CariAra(string? metin, int max = 20)
    {
        var kaynak = CariService.CachedCariler;
        // Searches only the cache; with no cache loaded it returns nothing instead of fetching.
        if (kaynak is null) return [];
        var tokenlar = TurkceArama.Tokenize(metin);
        // Input that yields no tokens returns an empty list rather than every account.
        if (tokenlar.Length == 0) return [];
        var kod = Cari?.Kod;
        // Each candidate's AramaIndeksi is tested with TurkceArama.IcerirHepsi against the tokens;
        // ties in Unvan are broken by ordinal Kod for a stable order, then the list is cut to max
        // entries (20 by default).
        return kaynak
            .Where(c => !string.Equals(c.Kod, kod, StringComparison.OrdinalIgnoreCase))
            .Where(c => TurkceArama.IcerirHepsi(c.AramaIndeksi, tokenlar))
            .OrderBy(c => c.Unvan, TrSiralayici)        // tr-TR sıra
            .ThenBy(c => c.Kod, StringComparer.Ordinal)
            .Take(max)
            .ToList();
    }

    /// <summary>Carinin işlenmemiş gelen fatura taslaklarını bir kez çeker; aynı cari için süren bir yükleme varken yeni istek açmaz.</summary>
    public Task TaslakYukleAsync(CancellationToken ct = default)
    {
        var kod = Cari?.Kod;
        if (string.IsNullOrEmpty(kod)) return Task.CompletedTask;
        if (string.Equals(_taslakBasariliCari, kod, StringComparison.OrdinalIgnoreCase)) return Task.CompletedTask;
        if (_taslakIsi is { IsCompleted: false }
            && string.Equals(_taslakIsiKod, kod, StringComparison.OrdinalIgnoreCase)) return Task.CompletedTask;
        // Same duplicate-call guard as IletisimYukleAsync, including returning a completed task
        // while a fetch for the same code is running.
        _taslakIsiKod = kod;
        _taslakIsi = TaslakYukleCekirdekAsync(kod, ct);
        return _taslakIsi;
    }

    private async Task TaslakYukleCekirdekAsync(string kod, CancellationToken ct)
    {
        try
        {
            var son = await _gelenBelgeService.GetCariTaslakFaturalarAsync(kod, ct);
            ct.ThrowIfCancellationRequested();
            // A result for an account no longer open is dropped without marking success.
            if (!string.Equals(Cari?.Kod, kod, StringComparison.OrdinalIgnoreCase)) return;
            TaslakBelgeler.ReplaceAll(son.Belgeler);
            _taslakBasariliCari = kod;
            TaslakSonuclandi = true;
            // Notifies the draft-dependent properties and re-applies the corrected balance and
            // start filter.
            TaslakDegisti();
        }
        catch (Exception) when (ct.IsCancellationRequested) { return; }
        catch (Exception ex)
        {
            // Failure still ends the pending state but leaves the list and success marker
            // untouched, so a later call retries.
            TaslakSonuclandi = true;
            Services.HataBildir.Sessiz(ex, "TaslakYukleAsync");
        }
    }

    protected override IReadOnlyList<HareketRowViewModel> SatirlariOr(
        IReadOnlyList<HareketRowViewModel> gorunur, decimal devir)
    {
        // With no drafts, the visible rows are returned unchanged after their balances are reset.
        if (TaslakBelgeler.Count == 0)
        {
            foreach (var r in gorunur) r.BakiyeyiSifirla();
            return gorunur;
        }

        var hareketler = new List<CariHareket>(gorunur.Count);
        hareketler.AddRange(gorunur.Select(r => r.Hareket));
        // EkstreTaslak.PdfSatirlari combines the movements, the drafts and the carried-over
        // balance devir into one ordered list whose entries carry balances.
        var sirali = EkstreTaslak.PdfSatirlari(hareketler, [.. TaslakBelgeler], devir);

        var tum = new List<HareketRowViewModel>(sirali.Count);
        // Pairing is positional: the i-th Hareket entry is matched to gorunur[i], not by content.
        // For visible rows [A, B] and result [A, T1, B], the output is [A, draft row, B], with A
        // and B taking the balances computed in the result.
        var i = 0;
        foreach (var s in sirali)
        {
            switch (s)
            {
                case EkstrePdfSatiri.Taslak t:
                    tum.Add(HareketRowViewModel.GelenTaslak(t));
                    break;
                // Hareket entries past the visible row count are skipped, as are entry types other
                // than Taslak and Hareket.
                case EkstrePdfSatiri.Hareket when i < gorunur.Count:
                    gorunur[i].Bakiye = s.Bakiye;
                    tum.Add(gorunur[i++]);
                    break;
            }
        }
        return tum;
    }

    protected override void BakiyeKirilimiTazele()
    {
        // Refreshes the ledger-balance and draft-effect texts when the base class recomputes the
        // balance.
        OnPropertyChanged(nameof(DeftereIslenmisMetni)); OnPropertyChanged(nameof(TaslakEtkisiMetni));
    }
    private void TaslakDegisti()
    {
        OnPropertyChanged(nameof(TaslakToplami)); OnPropertyChanged(nameof(TaslakKirilimVar));
        OnPropertyChanged(nameof(GuncelBakiyeBasligi));
        OnPropertyChanged(nameof(TaslakBolumBasligi));
        // Re-applied because BakiyeDuzeltmesi equals TaslakToplami, which has just changed.
        BakiyeyiUygula();                       // düzeltilmiş bakiye = taslak belirince kayıyor
        UygulaBaslangicFiltresi();
    }

    // İndirilmekte olan belge (aynı anda tek indirme).
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TaslakPdfIniyor))]
    public partial string? TaslakIndirilenUuid { get; set; }
    public bool TaslakPdfIniyor => TaslakIndirilenUuid is not null;

    /// <summary>Taslak belgenin PDF'ini indirir; başka indirme sürerken null döner.</summary>
    public async Task<byte[]?> TaslakPdfIndirAsync(GelenBelge belge, CancellationToken ct = default)
    {
        // One download at a time across both PDF and XML: while any download runs, a second
        // request returns null instead of waiting.
        if (TaslakIndirilenUuid is not null) return null;
        TaslakIndirilenUuid = belge.Uuid;
        try { return await _gelenBelgeService.GetBelgePdfAsync(belge.Uuid, belge.IrsaliyeMi, belge.BelgeNo, ct); }
        catch (Exception) when (ct.IsCancellationRequested) { return null; }
        catch (Exception ex) { ErrorMessage = "Belge alınamadı: " + Services.HataBildir.Mesaj(ex); return null; }
        finally { TaslakIndirilenUuid = null; }
    }

    /// <summary>
    /// XML counterpart of TaslakPdfIndirAsync, sharing its single-download guard and error
    /// handling.
    /// </summary>
    public async Task<byte[]?> TaslakXmlIndirAsync(GelenBelge belge, CancellationToken ct = default)
    {
        if (TaslakIndirilenUuid is not null) return null;
        TaslakIndirilenUuid = belge.Uuid;
        try { return await _gelenBelgeService.GetBelgeXmlAsync(belge.Uuid, belge.IrsaliyeMi, belge.BelgeNo, ct); }
        catch (Exception) when (ct.IsCancellationRequested) { return null; }
        catch (Exception ex) { ErrorMessage = "XML alınamadı: " + Services.HataBildir.Mesaj(ex); return null; }
        finally { TaslakIndirilenUuid = null; }
    }

    /// <summary>
    /// Exposed by the toolkit as a cancellable command; without an open account it does nothing.
    /// </summary>
    [RelayCommand] private async Task LoadAsync(CancellationToken ct = default)
    {
        if (Cari is null) return;
        await LoadHareketlerAsync(Cari.Kod, ct);
    }

    /// <summary>
    /// Ekstreyi yükler; vurgu istendiyse eşleşen satırı bulur (gerekirse başlangıç
    /// yılını geriye açar) ve VurguHazir'ı fırlatır.
    /// </summary>
    private async Task LoadHareketlerAsync(string kod, CancellationToken ct)
    {
        // The loading flag is cleared in finally, so it resets on success, failure and
        // cancellation alike.
        IsLoadingHareketler = true;
        try
        {
            var yukleme = await CariService.GetEkstreAsync(kod, ct);
            ct.ThrowIfCancellationRequested();
            // The service's movement order is reversed before it is applied.
            var hareketler = Enumerable.Reverse(yukleme.Hareketler).ToList();
            // The account's stored balance, or zero without an account, is passed with the
            // truncation flag Kesildi.
            HareketleriUygula(hareketler, Cari?.Bakiye ?? decimal.Zero, yukleme.Kesildi);

            // Highlighting needs both type and sequence number; the series is optional.
            if (_vurguEvrakTip is { } et && _vurguSira is { } sira)
            {
                // Series matching trims both sides, ignores case and treats a null series as
                // empty, so a target " A " matches a movement series "a".
                bool EvrakEslesir(CariHareket h) =>
                    h.EvrakTip == et && h.Sira == sira
                    && (string.IsNullOrEmpty(_vurguSeri)
                        || string.Equals((h.Seri ?? string.Empty).Trim(), _vurguSeri.Trim(), StringComparison.OrdinalIgnoreCase));

                // The visible rows are searched first; a target hidden by the start-year filter is
                // not found here.
                VurguluRow = HareketRows.FirstOrDefault(r => EvrakEslesir(r.Hareket));

                // Hedef hareket seçili başlangıç yılından eskiyse başlangıcı geriye aç.
                if (VurguluRow is null
                    && Hareketler.FirstOrDefault(EvrakEslesir) is { } h
                    && CariEkstreAralik.Yil(h) is { } hedefYil
                    && SeciliBaslangic is { } secili && hedefYil < secili.Yil)
                {
                    // The target year is clamped up to EkstreEnEskiYil, so a target older than
                    // that year selects the oldest option and may still stay hidden, leaving
                    // VurguluRow null.
                    var hedefSecenek = BaslangicSecenekleri.FirstOrDefault(
                        s => s.Yil == Math.Max(hedefYil, EkstreEnEskiYil));
                    if (hedefSecenek is not null)
                    {
                        SeciliBaslangic = hedefSecenek;
                        // The visible rows are searched again right after the new start year is
                        // assigned.
                        VurguluRow = HareketRows.FirstOrDefault(r => EvrakEslesir(r.Hareket));
                    }
                }

                // The event fires only when a row was found; otherwise VurguluRow stays null and
                // nothing is raised.
                if (VurguluRow is not null) VurguHazir?.Invoke(this, EventArgs.Empty);
            }
        }
        catch (Exception) when (ct.IsCancellationRequested) { return; }
        catch (Exception ex) { ErrorMessage = "Hareketler yüklenemedi: " + Services.HataBildir.Mesaj(ex); }
        finally { IsLoadingHareketler = false; }
    }

    /// <summary>
    /// Detaylı ekstre kaynağı: seçili yılın başı ile bugün arasındaki hareketlerin belge kalemleri;
    /// yüklü hareketleri kullanır.
    /// </summary>
    public Task<DetayliEkstreKalemleri> GetDetayliEkstreKalemleriAsync(int baslangicYili, CancellationToken ct = default)
    {
        // Requires an open account; called without one it throws instead of returning a task.
        if (Cari is null) throw new InvalidOperationException("Cari secili degil.");
        var bas = new DateOnly(baslangicYili, 1, 1);
        var bit = DateOnly.FromDateTime(DateTime.Today);
        // The range runs from January 1 of the chosen year through today, and a snapshot of the
        // loaded movements is passed along.
        var rows = Hareketler.ToList();
        return CariService.GetDetayliEkstreKalemleriAsync(Cari.Kod, bas, bit, rows, ct);
    }
}
