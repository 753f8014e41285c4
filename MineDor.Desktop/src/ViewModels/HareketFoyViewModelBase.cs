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
/// Bir cari hareket foyunun (ekstre) sekme ViewModel'lerinin ortak
/// durumu ve mantigi: hareketleri yukle + yuruyen bakiyeyi uygula + hesap
/// ozetini (KPI seridi) uret. Hareket <see cref="CariHareket.Bakiye"/>
/// alaniyla yuruyen bakiyeyi hazir getirdigi icin ozet + bakiye tek noktada
/// uygulanir (<see cref="HareketleriUygula"/>).
///
/// <para>
/// Alt siniflar bakiye duzeltmesini (<see cref="BakiyeDuzeltmesi"/>), gosterilen
/// satirlari (<see cref="SatirlariOr"/>) ve bakiye kirilimini
/// (<see cref="BakiyeKirilimiTazele"/>) ozellestirebilir.
/// </para>
/// </summary>
public abstract partial class HareketFoyViewModelBase : ObservableObject
{
    private int _gorunurAdet;

    /// <summary>Ekstre donemi 2020'de basliyor; secenekler bugunden bu yila uzanir.</summary>
    public const int EkstreEnEskiYil = 2020;

    protected abstract string FoyCariKod { get; }
    protected ICariService CariService { get; }

    /// <summary>Tam kronolojik hareket listesi (baslangic filtresinden bagimsiz). Ekrandaki gorunum <see cref="HareketRows"/>'tur.</summary>
    public BulkObservableCollection<CariHareket> Hareketler { get; } = [];

    /// <summary>Ekran satirlari (<see cref="HareketRowViewModel"/>) — baslangic filtresi uygulanmis, gerekirse basta devir satiriyla; satir detaylari <see cref="LoadDetayAsync"/> ile yuklenir.</summary>
    public BulkObservableCollection<HareketRowViewModel> HareketRows { get; } = [];

    [ObservableProperty] private bool _isLoadingHareketler;

    public string HareketlerBaslik => $"Hareketler ({_gorunurAdet})";

    [ObservableProperty]
    public partial string? ErrorMessage { get; set; }

    [ObservableProperty]
    public partial string FormatlanmisGuncelBakiye { get; set; } = "₺0";

    [ObservableProperty]
    public partial BakiyeDurumu GuncelDurum { get; set; } = BakiyeDurumu.Sifir;

    /// <summary>Hesap ozeti (KPI seridi).</summary>
    public HesapOzetiGorunumu HesapOzeti { get; } = new();

    /// <summary>Olasi ekstre baslangic yillari (2020..simdi). Eski→yeni: ilk index en eski yil.</summary>
    public IReadOnlyList<int> EkstreYillari { get; } =
        Enumerable.ToList(Enumerable.Range(EkstreEnEskiYil, Math.Max(1, DateTime.Now.Year - EkstreEnEskiYil + 1)));

    // Filtresiz tum ekran satirlari; baslangic filtresi bunlardan uretilir.
    private List<HareketRowViewModel> _tumRows = [];

    /// <summary>Ekstre baslangic filtresi: secilen yildan onceki hareketler tabloda gizlenir ve toplamlari devir satirinda gosterilir. Hareketler (tam liste) filtreden bagimsiz kalir.</summary>
    [ObservableProperty] public partial YilSecenek? SeciliBaslangic { get; set; }

    partial void OnSeciliBaslangicChanged(YilSecenek? value) => UygulaBaslangicFiltresi();

    /// <summary>"Donem" seciminin bugune goreli varsayilani: 6 ay oncesinin yili.</summary>
    public static int EkstreVarsayilanYili => DateTime.Today.AddMonths(-6).Year;

    /// <summary>Baslangic yili secenekleri (eski→yeni); "tum gecmis" secenegi yok.</summary>
    public IReadOnlyList<YilSecenek> BaslangicSecenekleri { get; }

    protected HareketFoyViewModelBase(ICariService cariService)
    {
        CariService = cariService;
        // Eski→yeni; varsayilan secim 6 ay oncesinin yili
        BaslangicSecenekleri = EkstreYillari.Select(y => new YilSecenek(y, y.ToString())).ToList();
        // Assigning here already runs the start filter through the change hook, on still-empty
        // lists.
        SeciliBaslangic = BaslangicSecenekleri.First(s => s.Yil == EkstreVarsayilanYili);
    }

    /// <summary>Baslik bakiyesinin hesaplandigi ham toplam (hareket listesi).</summary>
    protected decimal HamBakiye { get; private set; }

    /// <summary>Baslik bakiyesinden dusulecek duzeltme (varsayilan 0).</summary>
    protected virtual decimal BakiyeDuzeltmesi => 0m;

    /// <summary>HamBakiye (- <see cref="BakiyeDuzeltmesi"/>) → baslik metni + durum + sekmenin kirilim kartlari.</summary>
    protected void BakiyeyiUygula()
    {
        // The subclass correction is subtracted before the sign is read, so it can move the status
        // between owed-to-us, we-owe and zero.
        var effective = HamBakiye - BakiyeDuzeltmesi;
        // The text shows the magnitude; the direction is carried only by GuncelDurum.
        FormatlanmisGuncelBakiye = FmtTl(Math.Abs(effective));
        GuncelDurum = effective > 0m ? BakiyeDurumu.Borclu
                    : effective < 0m ? BakiyeDurumu.Alacakli
                    : BakiyeDurumu.Sifir;
        BakiyeKirilimiTazele();
    }

    /// <summary>Hesap ozetinin "Guncel" degeri; varsayilan HamBakiye.</summary>
    protected virtual decimal? OzetGuncelBakiye => HamBakiye;

    /// <summary>Sekmenin bakiye kirilimi kartlarini (varsa) tazeler; varsayilan no-op.</summary>
    protected virtual void BakiyeKirilimiTazele() { }

    /// <summary>Zenginlestirmeyi durdurur, varsayilan bakiye + durum + formatlanmis metinle durumu sifirlar ve saklanan hareket verisini bosaltir. Secilen yil korunur.</summary>
    protected void FoyuSifirla(decimal varsayilanBakiye, BakiyeDurumu varsayilanDurum, string? formatlanmisBakiye = null)
    {
        // Enrichment is stopped before the rows are cleared so a late result cannot write into
        // discarded rows.
        _cinsiCts?.Cancel();
        GuncelDurum = varsayilanDurum;
        FormatlanmisGuncelBakiye = formatlanmisBakiye ?? FmtTl(Math.Abs(varsayilanBakiye));
        HamBakiye = varsayilanBakiye;
        BakiyeKirilimiTazele();
        _tumRows = [];
        // Resetting the count alone does not notify, hence the explicit HareketlerBaslik change
        // below.
        _gorunurAdet = 0;
        DevirGeriYili = null;
        Hareketler.ReplaceAll([]);
        HareketRows.ReplaceAll([]);
        HesapOzeti.Sifirla();
        OnPropertyChanged(nameof(HareketlerBaslik));
    }

    protected void HareketleriUygula(IReadOnlyList<CariHareket> kronolojik, decimal varsayilanBakiye, bool kesildi = false)
    {
        // Baslangic filtresi yalniz ekrandaki satirlari kirpar; Hareketler tam liste olarak kalir.
        Hareketler.ReplaceAll(kronolojik);
        // Rows are rebuilt from the full chronological list before filtering, because the start
        // filter and the enrichment both read _tumRows rather than the visible rows.
        _tumRows = [.. kronolojik.Select(h => new HareketRowViewModel(h))];
        UygulaBaslangicFiltresi();
        // The last transaction's running balance is preferred; only when it is null is the balance
        // recomputed as the sum of debit minus credit, and an empty list falls back to the
        // caller's default.
        var sonBakiye = kronolojik.Count > 0
            ? kronolojik[^1].Bakiye ?? kronolojik.Sum(h => h.Borc - h.Alacak)
            : varsayilanBakiye;
        HamBakiye = sonBakiye;
        BakiyeyiUygula();
        HesapOzeti.Guncelle(kronolojik, kesildi, OzetGuncelBakiye);
        // Enrichment starts after the rows are replaced so it works on the new set; any run for
        // the previous set is cancelled inside.
        BaslatCinsiZenginlestir();
    }

    /// <summary>Secilen baslangic yilindan onceki hareketleri ekran satirlarindan kirpar ve secili yil varsa basa devir satirini ekler.</summary>
    protected void UygulaBaslangicFiltresi()
    {
        // Zero means no year is selected; the filter then keeps every row and adds no carry-over
        // row.
        var secilen = SeciliBaslangic?.Yil ?? 0;
        var idx = secilen > 0 ? CariEkstreAralik.IlkIndex(Hareketler, secilen) : 0;
        var kesilen = idx < 0 ? _tumRows.Count : idx;
        // A negative index means no transaction falls in or after the chosen year, so every row is
        // hidden and the carry-over row holds the whole total; zero means nothing is cut and the
        // full list is reused without copying.
        IReadOnlyList<HareketRowViewModel> gorunur = idx < 0 ? Array.Empty<HareketRowViewModel>() : idx == 0 ? _tumRows : _tumRows.Skip(idx).ToList();
        _gorunurAdet = gorunur.Count;
        DevirGeriYili = DevirGeriYiliBul(kesilen, secilen);
        var devir = CariEkstreAralik.Devir(Hareketler, idx);
        // The carry-over row is added only when a year is selected and there is at least one
        // transaction, even if none are hidden.
        HareketRowViewModel? devirRow = secilen > 0 && _tumRows.Count > 0
            ? new HareketRowViewModel(CariEkstreAralik.DevirSatiri(secilen, devir))
                {
                    // Yalniz daha eski yil varsa buton gorunur.
                    DevirGeriEtiket = DevirGeriYili?.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    DevirGeriKomut = DevirGeriGitCommand,
                }
            : null;
        // Subclasses rearrange the visible rows before the carry-over row is placed first, so it
        // always stays on top.
        gorunur = SatirlariOr(gorunur, devir);
        HareketRows.ReplaceAll(devirRow is null ? gorunur : gorunur.Prepend(devirRow));
        OnPropertyChanged(nameof(HareketlerBaslik));
    }

    /// <summary>Gosterilecek satirlari alt siniflarin duzenlemesine acar; varsayilan: aynen.</summary>
    protected virtual IReadOnlyList<HareketRowViewModel> SatirlariOr(IReadOnlyList<HareketRowViewModel> gorunur, decimal devir) => gorunur;

    /// <summary>Gorunen ilk hareketten onceki, yili belli en yakin hareketin yili (en az 2020); secilen yildan eski degilse veya yil secili degilse null.</summary>
    private int? DevirGeriYiliBul(int kesilen, int seciliYil)
    {
        if (seciliYil <= 0)
        {
            return null;
        }
        // Walks back from the last hidden transaction so the button points at the nearest earlier
        // year that has a dated entry, not at a fixed previous year.
        for (var k = kesilen - 1; k >= 0; k--)
        {
            if (CariEkstreAralik.Yil(Hareketler[k]) is { } yil)
            {
                // Years before 2020 are reported as 2020 because the option list never goes
                // further back; e.g. a 2018 entry with 2022 selected gives 2020.
                var rapor = Math.Max(yil, EkstreEnEskiYil);
                // If clamping lands on the selected year or later there is no earlier option to
                // jump to, so the button stays hidden.
                return rapor >= seciliYil ? null : rapor;
            }
        }
        return null;
    }

    /// <summary>Devir satirindaki "onceki yil" butonunun hedef yili.</summary>
    private int? DevirGeriYili { get; set; }

    [RelayCommand]
    private void DevirGeriGit()
    {
        if (DevirGeriYili is not { } hedef)
        {
            return;
        }
        var secenek = BaslangicSecenekleri.FirstOrDefault(s => s.Yil == hedef);
        if (secenek is not null)
        {
            SeciliBaslangic = secenek;
        }
    }

    protected static string FmtTl(decimal v) =>
        "₺" + v.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));

    private CancellationTokenSource? _cinsiCts;
    /// <summary>Cinsi zenginlestirmede ayni anda yapilan detay isteklerinin ust siniri.</summary>
    private const int CinsiEszamanTavani = 4;

    /// <summary>Detay zenginlestirmeyi durdurur.</summary>
    public void DurdurCinsiZenginlestir() => _cinsiCts?.Cancel();

    /// <summary>Onceki zenginlestirmeyi iptal edip satirlarin bir kopyasiyla yenisini baslatir.</summary>
    private void BaslatCinsiZenginlestir()
    {
        // Cancelling the previous run first keeps two enrichments from writing item names into
        // rows at once.
        _cinsiCts?.Cancel();
        _cinsiCts = new CancellationTokenSource();
        var ct = _cinsiCts.Token;

        // Satir listesinin anlik kopyasi.
        _ = CinsiZenginlestirAsync([.. _tumRows], ct);
    }

    private async Task CinsiZenginlestirAsync(IReadOnlyList<HareketRowViewModel> rows, CancellationToken ct)
    {
        var kod = FoyCariKod;
        if (string.IsNullOrEmpty(kod))
        {
            return;
        }
        var bedeller = rows.Where(r => r.MakbuzMu && string.IsNullOrEmpty(r.CinsiGosterim)).ToList();
        if (bedeller.Count == 0)
        {
            return;
        }
        // Caps concurrent detail requests at four; every successful WaitAsync is matched by the
        // Release in finally, and a cancelled wait returns before that try so no extra Release
        // happens.
        var gate = new SemaphoreSlim(CinsiEszamanTavani);
        try
        {
            await Task.WhenAll(bedeller.Select(async row =>
            {
                // A cancelled wait returns without releasing, since the slot was never taken.
                try { await gate.WaitAsync(ct); } catch when (ct.IsCancellationRequested) { return; }
                try
                {
                    if (ct.IsCancellationRequested)
                    {
                        return;
                    }
                    // Only receipt rows with no item text yet are queried, so rows already filled
                    // are not fetched again.
                    var detaylar = await CariService.GetHareketDetaySatirlariAsync(kod, row.Hareket.EvrakTip, row.Hareket.Sira, row.Hareket.Seri, ct);
                    var cinsler = detaylar.Select(d => d.CinsiAciklama).Where(s => !string.IsNullOrEmpty(s)).Distinct().ToList();
                    // An empty result leaves CinsiGosterim empty; per-row failures are swallowed
                    // so one bad receipt does not stop the others.
                    if (cinsler.Count > 0)
                    {
                        row.CinsiGosterim = string.Join(", ", cinsler);
                    }
                }
                catch when (ct.IsCancellationRequested)
                {
                }
                catch
                {
                }
                finally
                {
                    gate.Release();
                }
            }));
        }
        catch when (ct.IsCancellationRequested)
        {
        }
        finally
        {
            // Disposed only after Task.WhenAll, when no task can still wait on or release the
            // semaphore.
            gate.Dispose();
        }
    }

    /// <summary>Satirin detay kalemlerini yukler; ilk sorgu bos donerse evrak tipi 74 ile bir kez daha dener.</summary>
    public async Task LoadDetayAsync(HareketRowViewModel row, CancellationToken ct = default)
    {
        var kod = FoyCariKod;
        if (string.IsNullOrEmpty(kod))
        {
            return;
        }
        // Guards against duplicate loads when the row is expanded again or while a request is
        // still running.
        if (row.IsDetayLoaded || row.IsLoadingDetay)
        {
            return;
        }
        row.IsLoadingDetay = true;
        try
        {
            var h = row.Hareket;
            var sonuc = await CariService.GetHareketDetaySatirlariAsync(kod, h.EvrakTip, h.Sira, h.Seri, ct);
            // Cancellation is checked after each await so a cancelled load neither fills the row
            // nor marks it loaded.
            ct.ThrowIfCancellationRequested();
            // The second query with document type 74 runs only when the first returns nothing and
            // the type was not already 74; its result is used only if non-empty.
            if (sonuc.Count == 0 && h.EvrakTip != 74)
            {
                var yedek = await CariService.GetHareketDetaySatirlariAsync(kod, 74, h.Sira, h.Seri, ct);
                ct.ThrowIfCancellationRequested();
                if (yedek.Count > 0)
                {
                    sonuc = yedek;
                }
            }
            row.DetayKalemler.ReplaceAll(sonuc);
            // Set only on success, so after an error the row can be loaded again.
            row.IsDetayLoaded = true;
        }
        catch when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            // Cancellation is filtered out above, so only real failures show a message on the row.
            row.DetayHataMesaji = "Detay yüklenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            row.IsLoadingDetay = false;
        }
    }

    public Task<byte[]> GetMakbuzPdfAsync(int evrakTip, int sira, string seri, CancellationToken ct = default)
    {
        var kod = FoyCariKod;
        if (string.IsNullOrEmpty(kod))
        {
            // Thrown synchronously instead of as a faulted task, so callers see it at the call.
            throw new InvalidOperationException("Cari secili degil.");
        }
        return CariService.GetMakbuzPdfAsync(kod, evrakTip, sira, seri, ct);
    }
}
