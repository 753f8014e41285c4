/*
 * Shows one day's invoices as a vertical stack of paper surfaces inside a scroll viewer: the
 * tapped invoice appears first, and its neighbours load as the user scrolls. YiginiKurAsync
 * rebuilds the stack and bumps a generation counter, so any load that finishes after a rebuild
 * closes its surface and discards its result. PencereyiSaglaAsync decides which neighbour to open
 * next, preferring the skeleton under the last paper when it is near the viewport, and GunAcAsync
 * inserts each loaded paper in day order while keeping the active paper still on screen. Scroll
 * events restart a 150 ms debounce timer that refreshes the header and resumes loading. A
 * repeating 20 s timer polls a queue summary for developer roles, and leaving through Back asks
 * about unsaved edits first.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Fiyatlama;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.Foundation;
using Windows.UI;

namespace MineDor.Desktop.Views;

/// <summary>
/// Fatura fiyatlandırma — beyaz kâğıt. Aynı günün faturaları alt alta kâğıt olarak
/// sürekli dikey akışta dizilir; komşu kâğıtlar kaydırıldıkça yüklenir, son kâğıdın
/// altında sıradaki kâğıdın iskeleti gösterilir (<see cref="BeyazKagitYuzey"/>).
///
/// Kaydırıcı + bir içerik panosu + önbellekli sayfa; <see cref="IGeriIsteyenSayfa"/>
/// ile geri çıkış ortak onaylı akıştan geçer. Her kâğıt kendi ViewModel'ini taşır.
/// </summary>
public sealed partial class FiyatlandirmaPage : Page, IGeriIsteyenSayfa
{
    /// <summary>Aynı anda en fazla 2 kâğıt yüklenir.</summary>
    private static readonly SemaphoreSlim YuklemeKapisi = new(2);

    // Kâğıt yüzey renkleri (sabit)
    private static readonly SolidColorBrush SeritKagit = new(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
    private static readonly SolidColorBrush SeritCizgi = new(Color.FromArgb(0xFF, 0xE0, 0xE0, 0xE0));
    private static readonly SolidColorBrush SeritMurekkep = new(Color.FromArgb(0xFF, 0x1A, 0x1A, 0x1A));
    private static readonly SolidColorBrush SeritSilik = new(Color.FromArgb(0xFF, 0x77, 0x77, 0x77));

    // ── Kitap durumu ─────────────────────────────────────────────────────
    private List<FiyatlamaDetayArg> _gun = [];          // aynı günün kâğıtları
    /// <summary>
    /// Day indexes of dropped papers; KomsuGun skips them, so they never get a slot, a skeleton or
    /// a header button.
    /// </summary>
    private readonly HashSet<int> _oluGun = [];          // belgesi olmayan / sisteme gönderilmiş kâğıtlar
    /// <summary>
    /// Kept sorted by GunIndex and may have gaps; GunAcAsync inserts at the count of smaller day
    /// indexes so the order holds.
    /// </summary>
    private readonly List<KagitSlot> _slotlar = [];      // yığındaki kâğıtlar (gün sırası)
    private KagitSlot? _girisSlot;
    /// <summary>
    /// Index into _slotlar, not into _gun; -1 means there is no stack.
    /// </summary>
    private int _aktif = -1;
    /// <summary>
    /// Day indexes with a load in flight; HashSet.Add returning false is what stops a second
    /// concurrent load of the same paper.
    /// </summary>
    private readonly HashSet<int> _yukleniyor = [];

    /// <summary>
    /// Debounce timer: every scroll event restarts it, so it ticks only once scrolling has been
    /// quiet for 150 ms.
    /// </summary>
    private readonly DispatcherQueueTimer _kapiTimer;
    private readonly DispatcherQueueTimer _kuyrukTimer;
    /// <summary>
    /// Reentrancy guards for the queue poll and the window loop; each is reset in a finally block.
    /// </summary>
    private bool _kuyrukNabziCalisiyor;
    private bool _pencereYukleniyor;

    // Son kâğıdın altındaki yükleme iskeleti — sıradaki günün kâğıdı için sahte tablo
    // ve yüklenme halkası; kâğıt gelince yerini ona bırakır.
    private Controls.KagitIskeleti? _iskelet;
    /// <summary>
    /// -1 while no skeleton exists. _iskeletHatali keeps a failed skeleton from re-triggering loads
    /// until the debounce tick clears it.
    /// </summary>
    private int _iskeletGun = -1;
    private bool _iskeletHatali;

    // Son kaydırma anı — yerleştirmeden önce kaydırmanın sakinleşmesi beklenir
    private long _sonKaydirmaMs;

    // Nesil sayacı: yığın yeniden kurulunca eski işler sonuçlarını bırakır
    private int _nesil = 0;

    // Tablonun yazıldığı kâğıt — yalnız o kâğıdın ölçüsü değişince kaydırma düzeltilir
    private BeyazKagitYuzey? _yazanYuzey;
    /// <summary>
    /// Viewport offset measured relative to the top of the writing paper, taken when writing
    /// starts.
    /// </summary>
    private double _yazmaCipasi;

    public FiyatlandirmaPage()
    {
        InitializeComponent();
        // The page instance is cached, so returning via Back finds the old stack intact.
        NavigationCacheMode = NavigationCacheMode.Required;
        // handledEventsToo is true, so taps already handled by inner controls still reach
        // YigindaTapped.
        AddHandler(UIElement.TappedEvent, new TappedEventHandler(YigindaTapped), true);
        _kapiTimer = DispatcherQueue.CreateTimer();
        _kapiTimer.Interval = TimeSpan.FromMilliseconds(150);
        _kapiTimer.IsRepeating = false;
        // Runs once scrolling settles: it grants the skeleton a new try, refreshes the header and
        // continues filling the window.
        _kapiTimer.Tick += (_, _) =>
        {
            _iskeletHatali = false;          // kaydırma durdu: yeni deneme hakkı
            AktifiGuncelle();
            _ = PencereyiSaglaAsync();
        };

        // Kuyruk nabzı yalnız geliştiricide ve kuyrukta iş varken çalışır.
        _kuyrukTimer = DispatcherQueue.CreateTimer();
        // Started and stopped by KuyrukNabziniAyarla and by the finally block of each poll,
        // depending on whether queue work remains.
        _kuyrukTimer.Interval = TimeSpan.FromSeconds(20);
        _kuyrukTimer.IsRepeating = true;
        _kuyrukTimer.Tick += (_, _) => _ = KuyrukNabziAsync();
    }

    // ================================================================== yaşam döngüsü
    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Without an argument the page keeps whatever stack it already has.
        if (e.Parameter is not FiyatlamaDetayArg giris) return;

        // A back or forward return with a cached, non-empty stack keeps it; only new navigation or
        // an empty stack rebuilds.
        if (e.NavigationMode == NavigationMode.New || _slotlar.Count == 0)
            await YiginiKurAsync(giris);

        // Polls once immediately on every arrival; OnNavigatedFrom stops the timer again.
        KuyrukNabziniAyarla(ilkTur: true);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Only the repeating poll is stopped; loads already in flight still complete.
        _kuyrukTimer.Stop();
    }

    // ================================================================= yığını kurma
    private async Task YiginiKurAsync(FiyatlamaDetayArg giris)
    {
        // Every async path captures this value and discards its result when the value changes
        // underneath it.
        _nesil++;
        var nesil = _nesil;

        // Ortak gezinme durumu (IFiyatlamaGezinmeState) giriş kâğıdını içeriyorsa
        // aynı günün gönderilmemiş kâğıtları yığına alınır; aksi hâlde yalnız giriş kâğıdı.
        foreach (var eski in _slotlar) eski.Yuzey?.Kapat();
        // Resets everything tied to the previous stack after closing its surfaces; _aktif stays -1
        // until the entry slot exists.
        _slotlar.Clear();
        KagitYigini.Children.Clear();
        _iskelet = null;
        _iskeletGun = -1;
        _iskeletHatali = false;
        _oluGun.Clear();
        _yukleniyor.Clear();
        _aktif = -1;

        // Satır kolon düzenleri her yeni yığında sıfırlanır.
        FiyatlamaSatirKolonDuzeni.HepsiniSifirla();
        var gezinme = App.Services.GetRequiredService<IFiyatlamaGezinmeState>();
        // A non-negative position means the entry is part of the shared navigation sequence.
        bool gezindi = gezinme.Yeri(giris.Seri, giris.Sira, giris.Cari, giris.Tarih) >= 0;
        // A sent entry, or one outside the sequence, is shown alone. Otherwise every unsent paper
        // with the same day key forms the stack; for example, three matching papers give _gun a
        // count of three.
        if (giris.SistemeGonderildi || !gezindi)
            _gun = [giris];
        else
        {
            string gun = GunAnahtari(giris.Tarih);
            var sira = gezinme.Sira.Where(a => !a.SistemeGonderildi && GunAnahtari(a.Tarih) == gun).ToList();
            // Falls back to the entry alone if the filter leaves nothing.
            _gun = sira.Count > 0 ? sira : [giris];
        }
        // Stays 0 when no element matches, and the entry slot then uses _gun[0].
        int giris0 = 0;
        for (int i = 0; i < _gun.Count; i++)
            if (AyniBelge(_gun[i], giris)) { giris0 = i; break; }

        // Tıklanan kâğıt, yükleme kutusuyla anında yerleşir
        var girisSlot = new KagitSlot { Arg = _gun[giris0], GunIndex = giris0, Kap = new Grid() };
        // The loading box holds the slot's place until the surface has loaded.
        girisSlot.Kap.Children.Add(YuklemeKutusu(girisSlot.Arg));
        _slotlar.Add(girisSlot);
        KagitYigini.Children.Add(girisSlot.Kap);
        _girisSlot = girisSlot;
        // The entry slot is the only slot, so it becomes the active one.
        _aktif = 0;
        AktifiGuncelle();

        var ust = await KagitYukleAsync(girisSlot.Arg);
        // A rebuild started while loading, so this surface belongs to an abandoned stack.
        if (nesil != _nesil) { ust?.Kapat(); return; }

        girisSlot.Kap.Children.Clear();
        // Null means a genuine load failure; the stack is emptied and nothing is shown.
        if (ust == null)
        {
            _slotlar.Clear();
            KagitYigini.Children.Clear();
            return;
        }
        // A paper without a document is removed from the shared sequence but stays on screen as
        // the entry.
        if (ust.Vm.BelgeYok) gezinme.Dus(girisSlot.Arg.Seri, girisSlot.Arg.Sira, girisSlot.Arg.Cari, girisSlot.Arg.Tarih);

        girisSlot.Yuzey = ust;
        girisSlot.Kap.Children.Add(ust);
        // Places the skeleton for the next neighbour below the entry.
        AltIskeletiGuncelle();
        // Forces a measure pass so SlotSiniri reads real positions before scrolling.
        UpdateLayout();
        SlotaKaydir(girisSlot, animasyon: false);
        AktifiGuncelle();
        _ = PencereyiSaglaAsync();
    }

    /// <summary>
    /// Two arguments are the same document when Sira and the three strings match, compared
    /// ordinally.
    /// </summary>
    private static bool AyniBelge(FiyatlamaDetayArg a, FiyatlamaDetayArg b)
        => a.Sira == b.Sira && string.Equals(a.Seri, b.Seri, StringComparison.Ordinal)
        && string.Equals(a.Cari, b.Cari, StringComparison.Ordinal)
        && string.Equals(a.Tarih, b.Tarih, StringComparison.Ordinal);

    /// <summary>Gün anahtarı: Tarih varsa saat atılır; hiç ayrıştırılamazsa ilk 10 karakter.</summary>
    private static string GunAnahtari(string tarih)
    {
        // A parsable value loses its time part and becomes yyyy-MM-dd, so papers with different
        // times on the same day share a key. An unparsable 12-character string yields its first 10
        // characters, and a shorter one is returned whole.
        if (DateTime.TryParse(tarih, System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.None, out var t))
            return t.Date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        return tarih.Length >= 10 ? tarih[..10] : tarih;
    }

    /// <summary>
    /// Fixed-size placeholder row: document number, then the title (trimmed with an ellipsis), then
    /// a spinning ring.
    /// </summary>
    private static Border YuklemeKutusu(FiyatlamaDetayArg a)
    {
        var satir = new Grid { ColumnSpacing = 14, VerticalAlignment = VerticalAlignment.Center };
        satir.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        satir.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        satir.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var belge = new TextBlock
        {
            Text = $"{a.Seri}-{a.Sira}", FontSize = 13, FontWeight = FontWeights.Bold,
            Foreground = SeritMurekkep, VerticalAlignment = VerticalAlignment.Center
        };
        var cari = new TextBlock
        {
            Text = string.IsNullOrEmpty(a.GosterimUnvan) ? a.Cari : a.GosterimUnvan,
            FontSize = 13, Foreground = SeritSilik, TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(cari, 1);
        var halka = new ProgressRing { Width = 18, Height = 18, IsActive = true, VerticalAlignment = VerticalAlignment.Center };
        Grid.SetColumn(halka, 2);
        satir.Children.Add(belge);
        satir.Children.Add(cari);
        satir.Children.Add(halka);

        return new Border
        {
            Height = 52, Width = 1090, Background = SeritKagit,
            BorderBrush = SeritCizgi, BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(4),
            Padding = new Thickness(20, 0, 20, 0), Child = satir
        };
    }

    // ================================================================= kâğıt yükleme
    private async Task<BeyazKagitYuzey?> KagitYukleAsync(FiyatlamaDetayArg arg)
    {
        // Each paper resolves a view model from the service container and drives its surface
        // through it.
        var vm = App.Services.GetRequiredService<FiyatlandirmaViewModel>();
        var yuzey = new BeyazKagitYuzey(arg, vm);
        // Handlers are attached before loading, so events from the surface reach the page from the
        // start.
        yuzey.YazmaBasladi += Yuzey_YazmaBasladi;
        yuzey.YazmaBitti += Yuzey_YazmaBitti;
        yuzey.GibGonderimBitti += Yuzey_GibGonderimBitti;

        // The semaphore is static, so at most two YukleAsync calls run at once across all
        // instances; it is released in finally even when loading throws.
        await YuklemeKapisi.WaitAsync();
        bool ok;
        try { ok = await vm.YukleAsync(arg); }
        finally { YuklemeKapisi.Release(); }

        // A surface is returned even when loading fails if the document is missing, so callers can
        // drop that paper; null means a real failure, and the surface is closed.
        if (!ok && !vm.BelgeYok) { yuzey.Kapat(); return null; }
        return yuzey;
    }

    /// <summary>Yöne en yakın, düşmemiş kâğıdın gün sırasını döndürür.</summary>
    private int? KomsuGun(int gunIndex, int yon)
    {
        // Walks from the next index in the given direction, skipping dropped papers. With five
        // papers and index 3 dropped, going +1 from 2 gives 4, and going +1 from 4 gives null.
        for (int i = gunIndex + yon; i >= 0 && i < _gun.Count; i += yon)
            if (!_oluGun.Contains(i)) return i;
        return null;
    }

    private KagitSlot? SlotBul(int gunIndex)
        => _slotlar.FirstOrDefault(s => s.GunIndex == gunIndex);

    // ================================================================ yığına dokunma
    private void YigindaTapped(object sender, TappedRoutedEventArgs e)
    {
        // Satır üzerindeki tık satırın kendisine kalır; serbest alana tıklamak
        // açık satırları kapatır.
        for (var d = e.OriginalSource as DependencyObject; d != null; d = VisualTreeHelper.GetParent(d))
        {
            // Climbs the visual tree from the tapped element; any ancestor whose DataContext is a
            // row means the tap belongs to that row.
            if (d is FrameworkElement fe && fe.DataContext is FiyatlamaSatirGirdi) return;
        }
        // A tap on free space closes open rows on every loaded paper.
        foreach (var s in _slotlar) s.Yuzey?.SatirlariKapat();
    }

    // ===================================================================== kâğıt dizisi
    /// <summary>
    /// Diziyi tamamlar: iskelet göze yakınsa önce iskeletin kâğıdı açılır; değilse
    /// görünen aralığın altındaki, sonra üstündeki komşu kâğıt açılır. Kâğıt açılamaz
    /// ve düşmemişse (ör. ağ hatası) iskelet hata gösterir ve döngü durur.
    /// </summary>
    private async Task PencereyiSaglaAsync()
    {
        // Only one loop runs at a time; callers that arrive during a run simply return.
        if (_pencereYukleniyor) return;
        _pencereYukleniyor = true;
        try
        {
            while (true)
            {
                // The skeleton's paper takes priority when it is near the viewport.
                int? hedef = IskeletGozeYakinMi() ? _iskeletGun : null;
                if (!hedef.HasValue)
                {
                    var (ustIdx, altIdx) = GorunurAralik();
                    // A negative index means there are no slots.
                    if (ustIdx < 0) return;
                    // Waits while a visible slot still shows its loading box.
                    if (_slotlar[ustIdx].Yuzey == null || _slotlar[altIdx].Yuzey == null) return;

                    // Önce görünenin altındaki, sonra üstündeki komşu
                    var komsu = KomsuGun(_slotlar[altIdx].GunIndex, +1);
                    // Only the immediate unslotted neighbour below the visible range is tried,
                    // then the one above; if both already have slots, the loop ends.
                    if (komsu.HasValue && SlotBul(komsu.Value) == null) hedef = komsu.Value;
                    else
                    {
                        komsu = KomsuGun(_slotlar[ustIdx].GunIndex, -1);
                        if (komsu.HasValue && SlotBul(komsu.Value) == null) hedef = komsu.Value;
                    }
                }
                if (!hedef.HasValue) return;
                // Another path, such as KomsuyaGitAsync, is already loading this paper.
                if (_yukleniyor.Contains(hedef.Value)) return;

                bool iskelettenMi = hedef.Value == _iskeletGun;
                int nesil = _nesil;
                // Clears the error look before retrying from the skeleton.
                if (iskelettenMi) _iskelet?.HataGoster(false);

                var slot = await GunAcAsync(hedef.Value);
                // On success or a drop, the loop recomputes its target, so dropped papers are
                // stepped over on the next pass.
                if (slot != null || _oluGun.Contains(hedef.Value)) continue;

                // Gerçek hata (ör. ağ): iskelet hata gösterir
                if (iskelettenMi && nesil == _nesil && hedef.Value == _iskeletGun)
                {
                    // Marks the failure only if the stack and skeleton target are unchanged; the
                    // flag blocks further automatic tries until scrolling settles.
                    _iskeletHatali = true;
                    _iskelet?.HataGoster(true);
                }
                return;
            }
        }
        finally { _pencereYukleniyor = false; }
    }

    /// <summary>
    /// Görünen aralığın en üstteki kâğıdını aktif sayar; üst çubuktaki seri-sıra, unvan, sayaç
    /// ve önceki/sonraki düğmeleri ona göre yenilenir.
    /// </summary>
    private void AktifiGuncelle()
    {
        if (_slotlar.Count == 0)
        {
            // An empty stack blanks the header and disables both buttons.
            AktifSeriSira.Text = string.Empty;
            AktifUnvan.Text = string.Empty;
            Sayac.Text = string.Empty;
            OncekiButon.IsEnabled = false;
            SonrakiButon.IsEnabled = false;
            return;
        }

        var (ust, _) = GorunurAralik();
        // The topmost visible slot becomes active; when nothing overlaps the viewport,
        // GorunurAralik falls back to the previous _aktif.
        if (ust >= 0) _aktif = ust;
        _aktif = Math.Clamp(_aktif, 0, _slotlar.Count - 1);
        var slot = _slotlar[_aktif];
        AktifSeriSira.Text = $"{slot.Arg.Seri}-{slot.Arg.Sira}";
        AktifUnvan.Text = string.IsNullOrEmpty(slot.Arg.GosterimUnvan) ? slot.Arg.Cari : slot.Arg.GosterimUnvan;
        // The counter uses the day index, so dropped papers still count; GunIndex 2 of five papers
        // shows "3 / 5".
        Sayac.Text = $"{slot.GunIndex + 1} / {_gun.Count}";
        // The buttons depend only on whether a non-dropped neighbour exists, not on whether it has
        // loaded.
        OncekiButon.IsEnabled = KomsuGun(slot.GunIndex, -1) is not null;
        SonrakiButon.IsEnabled = KomsuGun(slot.GunIndex, +1) is not null;
    }

    private (int Ust, int Alt) GorunurAralik()
    {
        if (_slotlar.Count == 0) return (-1, -1);
        double ust = Kaydirici.VerticalOffset;
        double alt = ust + Kaydirici.ViewportHeight;
        int g1 = -1, g2 = -1;
        for (int i = 0; i < _slotlar.Count; i++)
        {
            var (y, h) = SlotSiniri(_slotlar[i]);
            // Overlap tests are strict: with a viewport of 1000 to 1800, a slot at y 900 and
            // height 100 ends exactly at 1000 and is skipped.
            if (y + h <= ust) continue;          // tamamı üstte
            if (y >= alt) continue;              // tamamı altta
            if (g1 < 0) g1 = i;
            g2 = i;
        }
        if (g1 < 0)
        {
            // When no slot overlaps the viewport, the clamped active index is used for both ends.
            int k = Math.Clamp(_aktif, 0, _slotlar.Count - 1);
            return (k, k);
        }
        return (g1, g2);
    }

    /// <summary>
    /// Gün sırasındaki bir kâğıdı yükleyip liste sırasını koruyarak yığına ekler.
    /// Aynı kâğıt için tek yükleme sürer. Belgesi olmayan ya da sisteme gönderilmiş
    /// kâğıt düşer. Ekleme sırasında aktif kâğıdın ekrandaki yeri korunur.
    /// </summary>
    private async Task<KagitSlot?> GunAcAsync(int gunIndex)
    {
        // Out-of-range or dropped indexes get nothing; an already slotted paper is returned
        // without reloading.
        if (gunIndex < 0 || gunIndex >= _gun.Count || _oluGun.Contains(gunIndex)) return null;
        var mevcut = SlotBul(gunIndex);
        if (mevcut != null) return mevcut;
        // Returns null while the same paper is loading on another path.
        if (!_yukleniyor.Add(gunIndex)) return null;

        var nesil = _nesil;
        try
        {
            var arg = _gun[gunIndex];
            var ust = await KagitYukleAsync(arg);
            // The stack was rebuilt during the load, so the surface is closed and discarded.
            if (nesil != _nesil) { ust?.Kapat(); return null; }
            if (ust == null) return null;

            // A missing document removes the paper from the shared sequence and marks it dropped,
            // and the skeleton moves on.
            if (ust.Vm.BelgeYok)
            {
                App.Services.GetRequiredService<IFiyatlamaGezinmeState>().Dus(arg.Seri, arg.Sira, arg.Cari, arg.Tarih);
                _oluGun.Add(gunIndex);
                ust.Kapat();
                AltIskeletiGuncelle();
                AktifiGuncelle();
                return null;
            }
            // Papers sent during or before loading are dropped in the same way but stay in the
            // shared sequence.
            if (ust.Vm.SistemeGonderildi)
            {
                // Kâğıt sisteme gönderilmiş: düşer, bir sonrakine geçilir
                _oluGun.Add(gunIndex);
                ust.Kapat();
                AltIskeletiGuncelle();
                AktifiGuncelle();
                return null;
            }

            // Kaydırma sakinleşmeden ekleme yapılmaz
            await KaydirmaSakinlesmesiniBekleAsync();
            // Re-checked after the wait, because a rebuild or another path may have acted
            // meanwhile.
            if (nesil != _nesil || SlotBul(gunIndex) != null) { ust.Kapat(); return null; }

            // Insertion index: with slots for days 1 and 3, inserting day 2 gives arti 1.
            int arti = _slotlar.Count(s => s.GunIndex < gunIndex);
            var ayni = _aktif >= 0 && _aktif < _slotlar.Count ? _slotlar[_aktif] : null;
            // The active slot's top is recorded before insertion so its screen position can be
            // restored afterwards.
            double y0 = ayni != null ? SlotSiniri(ayni).Y : 0;

            var yeni = new KagitSlot { Arg = arg, GunIndex = gunIndex, Kap = new Grid(), Yuzey = ust };
            yeni.Kap.Children.Add(ust);
            _slotlar.Insert(arti, yeni);
            // Indexes never exceed the slot count, so the skeleton remains the last child of
            // KagitYigini.
            KagitYigini.Children.Insert(arti, yeni.Kap);

            if (ayni != null)
            {
                UpdateLayout();
                var (y1, _) = SlotSiniri(ayni);
                // A paper inserted above the active one pushes it down; if its top moves from 2000
                // to 3400, the offset grows by 1400 without animation.
                double dk = y1 - y0;
                if (Math.Abs(dk) > 0.5)
                    Kaydirici.ChangeView(null, Kaydirici.VerticalOffset + dk, null, disableAnimation: true);
            }

            AltIskeletiGuncelle();
            AktifiGuncelle();
            return yeni;
        }
        finally
        {
            // Clears the in-flight mark on every exit path, including early returns and
            // exceptions.
            _yukleniyor.Remove(gunIndex);
        }
    }

    private void AltIskeletiGuncelle()
    {
        int? hedef = null;
        // A skeleton appears only when the last slot has a surface and the next non-dropped paper
        // has no slot.
        if (_slotlar.Count > 0 && _slotlar[^1].Yuzey != null)
        {
            var s = KomsuGun(_slotlar[^1].GunIndex, +1);
            if (s.HasValue && SlotBul(s.Value) == null) hedef = s.Value;
        }
        if (hedef == null)
        {
            // Without a target, the skeleton is removed and its state reset.
            if (_iskelet != null) KagitYigini.Children.Remove(_iskelet);
            _iskelet = null;
            _iskeletGun = -1;
            _iskeletHatali = false;
            return;
        }
        if (_iskelet == null)
        {
            // A new skeleton is sized from the row counts of the loaded papers.
            _iskelet = new Controls.KagitIskeleti(_gun[hedef.Value], IskeletSatirSayisi());
            KagitYigini.Children.Add(_iskelet);
            _iskeletHatali = false;
        }
        else if (_iskeletGun != hedef.Value)
        {
            // An existing skeleton is retargeted rather than recreated, and its error state is
            // reset.
            _iskelet.Hedefle(_gun[hedef.Value]);
            _iskeletHatali = false;
        }
        _iskeletGun = hedef.Value;
    }

    /// <summary>
    /// İskeletin sahte tablo boyu, yüklenmiş kâğıtların satır sayılarından
    /// <see cref="KagitIskeletPlani"/> ile belirlenir.
    /// </summary>
    private int IskeletSatirSayisi()
        => KagitIskeletPlani.SatirSayisi(
            _slotlar.Where(s => s.Yuzey != null).Select(s => s.Yuzey!.Vm.Satirlar.Count));

    private bool IskeletGozeYakinMi()
    {
        // A missing, failed or unplaced skeleton, or a last slot still loading, never counts as
        // near.
        if (_iskelet == null || _iskeletGun < 0 || _iskeletHatali) return false;
        if (_slotlar.Count == 0 || _slotlar[^1].Yuzey == null) return false;
        // Measured in the same coordinates as SlotSiniri: the offset within KagitYigini plus its
        // top padding.
        double y = _iskelet.TransformToVisual(KagitYigini).TransformPoint(new Point(0, 0)).Y + KagitYigini.Padding.Top;
        return KagitIskeletPlani.GozeYakinMi(y, Kaydirici.VerticalOffset, Kaydirici.ViewportHeight);
    }

    private async Task KaydirmaSakinlesmesiniBekleAsync()
    {
        // Polls every 40 ms; KagitIskeletPlani.YerlestirmeHazirMi decides from the time since the
        // last scroll, the time already waited, and whether the view is within 2 px of the bottom.
        long basladi = Environment.TickCount64;
        while (true)
        {
            long simdi = Environment.TickCount64;
            bool bitti = Kaydirici.VerticalOffset >= Kaydirici.ScrollableHeight - 2;
            if (KagitIskeletPlani.YerlestirmeHazirMi(simdi - _sonKaydirmaMs, simdi - basladi, bitti)) return;
            await Task.Delay(40);
        }
    }

    private void Kaydirici_ViewChanged(object? sender, ScrollViewerViewChangedEventArgs e)
    {
        // KaydirmaSakinlesmesiniBekleAsync reads this timestamp.
        _sonKaydirmaMs = Environment.TickCount64;
        _kapiTimer.Stop();
        _kapiTimer.Start();
        // Intermediate events wait for the debounce; final ones refresh the header at once.
        if (!e.IsIntermediate) AktifiGuncelle();

        // A nearby skeleton bypasses the debounce so the next paper starts loading while the user
        // is still scrolling.
        if (!_pencereYukleniyor && IskeletGozeYakinMi())
        {
            _kapiTimer.Stop();
            AktifiGuncelle();
            _ = PencereyiSaglaAsync();
        }
    }

    /// <summary>
    /// Returns the top of the slot container in scroll content coordinates, together with its
    /// rendered height.
    /// </summary>
    private (double Y, double Yukseklik) SlotSiniri(KagitSlot slot)
        => (slot.Kap.TransformToVisual(KagitYigini).TransformPoint(new Point(0, 0)).Y + KagitYigini.Padding.Top,
            slot.Kap.ActualHeight);

    /// <summary>Tabloyu yazan kâğıdın ölçüsü değiştiğinde kaydırmayı düzeltmek için çıpa alınır.</summary>
    private void Yuzey_YazmaBasladi(object? sender, EventArgs e)
    {
        if (sender is not BeyazKagitYuzey y) return;
        var slot = SlotBulYuzey(y);
        if (slot == null) return;
        _yazanYuzey = y;
        // Example: offset 1500 with the paper's top at 1200 gives an anchor of 300.
        _yazmaCipasi = Kaydirici.VerticalOffset - SlotSiniri(slot).Y;
    }

    private void Yuzey_YazmaBitti(object? sender, EventArgs e)
    {
        // Ignores surfaces other than the one that raised YazmaBasladi last.
        if (sender is not BeyazKagitYuzey y || y != _yazanYuzey) return;
        double cipa = _yazmaCipasi;
        _yazanYuzey = null;

        var slot = SlotBulYuzey(y);
        if (slot == null) return;
        UpdateLayout();
        // Keeps the same distance from the paper's top: if the top moves to 1260 with an anchor of
        // 300, the target becomes 1560, never below 0.
        double hedef = Math.Max(0, SlotSiniri(slot).Y + cipa);
        if (Math.Abs(hedef - Kaydirici.VerticalOffset) > 0.5)
            Kaydirici.ChangeView(null, hedef, null, disableAnimation: true);
        AktifiGuncelle();
    }

    /// <summary>
    /// GİB gönderimi bitince: kuyruk modundaki kâğıtta nabız hemen çalışır; değilse
    /// aynı serideki sonraki kâğıdın GİB durumu yeniden sorulur.
    /// </summary>
    private async void Yuzey_GibGonderimBitti(object? sender, EventArgs e)
    {
        if (sender is not BeyazKagitYuzey y) return;
        var slot = SlotBulYuzey(y);
        if (slot == null) return;

        // A paper in queue mode triggers an immediate poll instead of the series lookup.
        if (y.Vm.KuyrukModu) { KuyrukNabziniAyarla(ilkTur: true); return; }

        // Picks the loaded slot in the same series with the smallest greater Sira; papers that are
        // not loaded are never re-queried.
        var sonraki = _slotlar.Where(s => s.Arg.Sira > slot.Arg.Sira
            && string.Equals(s.Arg.Seri, slot.Arg.Seri, StringComparison.Ordinal))
            .OrderBy(s => s.Arg.Sira)
            .FirstOrDefault()?.Yuzey;
        if (sonraki != null) await sonraki.Vm.GibDurumYenidenSorAsync();
    }

    private KagitSlot? SlotBulYuzey(BeyazKagitYuzey yuzey)
        => _slotlar.FirstOrDefault(s => s.Yuzey == yuzey);

    /// <summary>Kuyrukta gerçek bekleyen/gönderilen iş var mı?</summary>
    private bool KuyrukIsiVar()
        => _slotlar.Any(s => s.Yuzey?.Vm is { KuyrukModu: true } v
            && (v.KuyruktaBekliyor || v.KuyrukDurum == "GONDERILIYOR"));

    /// <summary>Nabız yalnız geliştiricide ve gerçek kuyruk işi varken yaşar.</summary>
    private void KuyrukNabziniAyarla(bool ilkTur = false)
    {
        // Non-developer roles never poll, and any running timer is stopped.
        if (!RolGuard.IsGelistirici()) { _kuyrukTimer.Stop(); return; }
        // The first tour runs at once; its finally block then decides whether the timer runs.
        if (ilkTur) { _ = KuyrukNabziAsync(); return; }   // aralık beklenmeden ilk deneme
        if (KuyrukIsiVar()) { if (!_kuyrukTimer.IsRunning) _kuyrukTimer.Start(); }
        else _kuyrukTimer.Stop();
    }

    /// <summary>
    /// GİB kuyruk nabzı: kuyruk özeti <b>bir toplu çağrıyla</b> okunur ve kuyruk
    /// modundaki her kâğıda kendi satırının bilgisi aktarılır; bilgi değişirse ya da
    /// kâğıt özette yokken hâlâ kuyrukta görünüyorsa GİB durumu yeniden sorulur.
    /// </summary>
    private async Task KuyrukNabziAsync()
    {
        if (_kuyrukNabziCalisiyor) return;
        _kuyrukNabziCalisiyor = true;
        try
        {
            var ozet = await App.Services.GetRequiredService<Api.Client.ILorrelinApi>().GetFaturaGibKuyrukAsync();
            var harita = new Dictionary<(string Seri, int Sira), Api.Client.Dtos.FaturaKuyrukSatirDto>();
            // Keyed by series and sequence number; a later duplicate row replaces an earlier one.
            foreach (var s in ozet.Satirlar) harita[(s.Seri, s.Sira)] = s;

            // Iterates over a copy, because the awaits inside let the stack change during the
            // loop.
            foreach (var slot in _slotlar.ToList())
            {
                var vm = slot.Yuzey?.Vm;
                if (vm == null || !vm.KuyrukModu) continue;
                if (harita.TryGetValue((slot.Arg.Seri, slot.Arg.Sira), out var satir))
                {
                    // A re-query happens only when applying the row changed the view model's queue
                    // information.
                    if (vm.KuyrukBilgisiUygula(satir))
                        await vm.GibDurumYenidenSorAsync();
                }
                else if (vm.KuyruktaBekliyor || vm.KuyrukDurum == "GONDERILIYOR")
                {
                    // Özette yok ama hâlâ kuyrukta görünüyor: durum yeniden sorulur.
                    await vm.GibDurumYenidenSorAsync();
                }
            }
        }
        catch { /* geçici ağ/DB hatasında tur sessizce atlanır; sonraki turda denenir */ }
        finally
        {
            _kuyrukNabziCalisiyor = false;
            // After every tour the timer runs only while some paper still has queue work.
            if (KuyrukIsiVar()) { if (!_kuyrukTimer.IsRunning) _kuyrukTimer.Start(); }
            else _kuyrukTimer.Stop();
        }
    }

    // ================================================================ kaydırma ve geçiş
    private void SlotaKaydir(KagitSlot slot, bool animasyon)
    {
        var (y, h) = SlotSiniri(slot);
        double vp = Kaydirici.ViewportHeight;
        // Kâğıt sığmıyorsa üzerine gel; sığıyorsa ortala
        double hedef = h > 0 && h < vp ? y - (vp - h) / 2 : y - 12;
        Kaydirici.ChangeView(null, Math.Max(0, hedef), null, disableAnimation: !animasyon);
    }

    private async void OncekiKagit_Click(object sender, RoutedEventArgs e) => await KomsuyaGitAsync(-1);
    private async void SonrakiKagit_Click(object sender, RoutedEventArgs e) => await KomsuyaGitAsync(+1);

    private async Task KomsuyaGitAsync(int yon)
    {
        // Aktif kâğıttan gün sırasındaki komşuya gider (henüz yüklenmemişse yüklenir);
        // düşen kâğıtlar atlanır.
        if (_aktif < 0 || _aktif >= _slotlar.Count) return;
        // Navigation starts from the active slot's day index, not from its slot index.
        int aktifGun = _slotlar[_aktif].GunIndex;
        var hedef = KomsuGun(aktifGun, yon);
        while (hedef is int h)
        {
            // Uses the existing slot when there is one, and loads the paper otherwise.
            var hedefSlot = SlotBul(h) ?? await GunAcAsync(h);
            if (hedefSlot != null)
            {
                // Measures first so the newly inserted slot's position is real before scrolling to
                // it.
                UpdateLayout();
                SlotaKaydir(hedefSlot, animasyon: true);
                AktifiGuncelle();
                _ = PencereyiSaglaAsync();
                return;
            }
            // A non-dropped failure stops navigation; a dropped paper is stepped over toward the
            // next one.
            if (!_oluGun.Contains(h)) return;   // geçici ağ/okuma hatası: yerinde kal
            hedef = KomsuGun(h, yon);
        }
    }

    private void GeriDon()
    {
        var navigation = App.Services.GetRequiredService<INavigationService>();
        // When there is no back entry, navigates to the home page and clears the stack.
        if (!navigation.GoBack()) navigation.NavigateAndClearStack<HomePage>();
    }

    private void Back_Click(object sender, RoutedEventArgs e) => GeriIste();

    public async void GeriIste()
    {
        // Only papers whose surface has loaded are checked for unsaved edits.
        var bekleyen = _slotlar.Where(s => s.Yuzey != null).Select(s => s.Yuzey!.Vm).ToList();

        // Kayıt sürüyorsa çıkılmaz
        if (bekleyen.Any(v => v.Kaydediliyor)) return;

        // Onaylanmamış düzenleme: terk önce sorar.
        var degisen = bekleyen.Where(v => v.Duzenlenebilir && v.KullaniciDegisikligi).ToList();
        // Only editable papers with user changes block leaving; with none, the page leaves at
        // once.
        if (degisen.Count == 0) { GeriDon(); return; }

        if (degisen.Count == 1)
        {
            // Tek kâğıt: onayla/sil/vazgeç sorusu
            await TekKagitCikisAsync(degisen[0]);
            return;
        }

        // Yığında birden çok değişmiş kâğıt: kağıt sayısıyla sor
        var dialog = new ContentDialog
        {
            Title = "Değişiklikleriniz kaydedilmedi",
            Content = $"{degisen.Count} kağıtta onaylanmamış değişiklik var. Çıkarsanız hepsi kaybolur; "
                    + "kağıtları tek tek Onayla ile Mikro'ya yazabilirsiniz.",
            PrimaryButtonText = "Çık",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        }.ButonDili(DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec);

        // The destructive choice leaves without writing anything; Close is the default, so
        // dismissing keeps the user on the page.
        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            GeriDon();
    }

    /// <summary>
    /// Tek kâğıt çıkış seçimi: Onayla → ölçütler sağlanırsa yazılır ve listeye dönülür;
    /// sağlanamazsa nedeni gösterilir ve ekranda kalınır. Sil → değişiklikler silinir,
    /// listeye dönülür. Vazgeç → ekranda kalınır.
    /// </summary>
    private async Task TekKagitCikisAsync(FiyatlandirmaViewModel vm)
    {
        // Onaylanamıyorsa nedeni söylenir; yalnız Sil ve Vazgeç sunulur
        if (vm.OnaylanamazGerekce is { } gerekce)
        {
            // A non-null reason means approval is impossible, so the dialog offers only Sil and
            // Vazgeç.
            int elle = vm.ElleDegisenSayisi;
            var dialog = new ContentDialog
            {
                Title = "Değişiklikleriniz kaydedilmedi",
                Content = (elle > 0 ? $"{elle} kalemin fiyatını değiştirdiniz. {gerekce}" : gerekce)
                    + " Vazgeç'e basıp eksiği tamamlayabilir ya da Sil ile değişikliklerinizden vazgeçebilirsiniz.",
                PrimaryButtonText = "Sil",
                CloseButtonText = "Vazgeç",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = XamlRoot
            }.ButonDili(DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec);

            if (await dialog.ShowAsync() == ContentDialogResult.Primary)
                GeriDon();        // silince listeye dönüş
            return;
        }

        int elleDegisenSayisi = vm.ElleDegisenSayisi;
        var dialog2 = new ContentDialog
        {
            Title = "Değişiklikleriniz kaydedilmedi",
            Content = elleDegisenSayisi > 0
                ? $"{elleDegisenSayisi} kalemin fiyatını değiştirdiniz. Onaylarsanız fiyatlar Mikro'ya yazılır; silerseniz değişiklikleriniz kaybolur."
                : "Onaylarsanız fiyatlar Mikro'ya yazılır; silerseniz değişiklikleriniz kaybolur.",
            PrimaryButtonText = "Onayla",
            SecondaryButtonText = "Sil",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        }.ButonDili(DiyalogRol.Onay, DiyalogRol.Yikici, DiyalogRol.Vazgec);

        var sonuc = await dialog2.ShowAsync();
        // Primary leaves only when approval succeeds, Secondary leaves without writing, and Close
        // stays on the page.
        switch (sonuc)
        {
            case ContentDialogResult.Primary:
                if (await vm.OnaylaVeSonucAsync())
                {
                    // Stored in a static before navigating, so the list page can show the message
                    // after the return.
                    FiyatlandirmaListeViewModel.SonrakiListeMesaji = vm.BilgiMesaji;
                    GeriDon();
                }
                break;
            case ContentDialogResult.Secondary:
                GeriDon();
                break;
        }
    }

    /// <summary>
    /// Kap is the element placed in KagitYigini. Yuzey stays null only while the entry slot shows
    /// its loading box; slots added later always carry a surface.
    /// </summary>
    private sealed class KagitSlot
    {
        public BeyazKagitYuzey? Yuzey;
        public required FiyatlamaDetayArg Arg { get; init; }
        public required int GunIndex { get; init; }
        public required Grid Kap { get; init; }
    }
}
