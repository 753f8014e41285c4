/*
 * Runs a form that issues a collection receipt of the kind chosen by Tip. Cash takes a single
 * amount; cheque and promissory-note receipts collect confirmed items in Kalemler plus one item
 * still in the editor. The customer comes from a debounced, cached server search. Change handlers
 * mask or normalize several inputs, clear their field error flags and call DurumDegisti, because
 * most derived properties are computed and raise nothing themselves. After an item is added,
 * SiradakiTohum prefills the editor with the next item, and _oneriYaziliyor tells the handlers
 * those writes are not user typing. MakbuzKesAsync validates the form, builds one request from the
 * customer, the total and the items, and sends it through the service.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

// Tahsilat makbuzu kesme — Tip: 0=Nakit, 1=Çek, 2=Senet.
// Nakit: tek tutar. Çek/Senet: çoklu kalem + sıradaki çek/senet önerisi.
public sealed partial class TahsilatMakbuzKesViewModel : ObservableObject
{
    /// <summary>
    /// Compared against BorcluTuru. Any value other than BorcluUcuncu counts as the customer's own
    /// debtor.
    /// </summary>
    public const string BorcluKendi = "KENDI";
    public const string BorcluUcuncu = "UCUNCU";
    /// <summary>
    /// Shared by KalemEkle and MakbuzKesAsync when a due date lies before today.
    /// </summary>
    public const string VadeGecmisHata = "Vade bugünden önce olamaz.";
    /// <summary>
    /// Turkish culture, so amounts and dates use comma decimals and dotted thousands.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    private ITahsilatMakbuzService _service;
    private IPosService _pos;
    private IAuthService _auth;

    public TahsilatMakbuzKesViewModel(ITahsilatMakbuzService service, IPosService pos, IAuthService auth)
    {
        _service = service;
        _pos = pos;
        _auth = auth;
    }

    [ObservableProperty] private int tip; // 0=Nakit, 1=Çek, 2=Senet

    public bool NakitMi => Tip == 0;
    public bool CekMi => Tip == 1;
    public bool SenetMi => Tip == 2;
    public bool NakitDegil => !NakitMi;

    /// <summary>
    /// The type flags and type-dependent texts are computed from Tip, so they are re-raised here.
    /// Switching type also drops the message and field highlights, because they belonged to the
    /// previous type's rules.
    /// </summary>
    partial void OnTipChanged(int value)
    {
        OnPropertyChanged(nameof(NakitMi));
        OnPropertyChanged(nameof(CekMi));
        OnPropertyChanged(nameof(SenetMi));
        OnPropertyChanged(nameof(NakitDegil));
        OnPropertyChanged(nameof(TutarBaslik));
        OnPropertyChanged(nameof(OneriSeritMetni));
        DogrulamaHatasi = null;
        TemizleVurgular();
        DurumDegisti();
        KalemlerDegisti();
        FormBosGuncelle();
    }

    // ---------- Cari ----------
    [ObservableProperty] private string cariAramaMetni = string.Empty;
    public BulkObservableCollection<PosCariArama> CariOnerileri { get; } = new();
    [ObservableProperty] private bool cariYukleniyor;
    [ObservableProperty] private bool cariSecildi;
    [ObservableProperty] private bool cariAramaYapildi;

    /// <summary>
    /// Set by CariSec while it writes the chosen customer's text. Without it,
    /// OnCariAramaMetniChanged would treat that write as typing, wipe the selection and start a new
    /// search.
    /// </summary>
    private bool _cariSecimYaziliyor;
    /// <summary>
    /// Selected customer code and title, plus the optional srmrk code and name. All four are
    /// cleared whenever the search text is edited by hand.
    /// </summary>
    private string _cariKod = string.Empty;
    private string _cariUnvan = string.Empty;
    private string? _srmrkKodu;
    private string? _srmrkAdi;

    /// <summary>
    /// Any manual edit invalidates the current selection. The search task is discarded rather than
    /// awaited, so CariAraAsync handles its own errors.
    /// </summary>
    partial void OnCariAramaMetniChanged(string value)
    {
        if (_cariSecimYaziliyor) return;
        CariSecildi = false; _cariKod = string.Empty; _cariUnvan = string.Empty; _srmrkKodu = null; _srmrkAdi = null;
        CariHatali = false; DogrulamaHatasi = null;
        CariAramaYapildi = false;
        DurumDegisti();
        _ = CariAraAsync(value);
    }

    partial void OnCariYukleniyorChanged(bool value) => CariDurumGuncelle();
    partial void OnCariSecildiChanged(bool value) { DurumDegisti(); CariDurumGuncelle(); }
    partial void OnCariAramaYapildiChanged(bool value) => CariDurumGuncelle();

    /// <summary>
    /// Holds the latest search's token. Each new search cancels the previous one, so an older
    /// response cannot overwrite newer suggestions.
    /// </summary>
    private CancellationTokenSource? _cariCts;
    private readonly CariAramaOnbellegi _cariOnbellek = new();

    /// <summary>
    /// sunucuCevapladi is true only for a server reply or an exact cache hit. Only those set
    /// CariAramaYapildi, so the not-found text never appears for a provisional list.
    /// </summary>
    private void OnerileriYaz(IReadOnlyList<PosCariArama> sonuc, bool sunucuCevapladi)
    {
        CariOnerileri.ReplaceAll(sonuc);
        if (sunucuCevapladi) CariAramaYapildi = true;
        CariDurumGuncelle();
    }

    private async Task CariAraAsync(string metin)
    {
        var temiz = (metin ?? string.Empty).Trim();
        // Shorter queries send no request. For example, " a " trims to "a": suggestions are
        // cleared and the not-found state is reset.
        if (temiz.Length < 2)
        {
            CariOnerileri.Clear(); CariYukleniyor = false;
            CariAramaYapildi = false;
            CariDurumGuncelle();
            return;
        }
        _cariCts?.Cancel();
        _cariCts = new CancellationTokenSource();
        var ct = _cariCts.Token;

        // An exact cache hit is shown at once and treated as a server answer, so no request is
        // made.
        if (_cariOnbellek.Bul(temiz, out var onbellekten))
        {
            CariYukleniyor = false;
            OnerileriYaz(onbellekten, true);
            return;
        }
        // A provisional list from the cache is shown, if there is one, while the server is still
        // queried.
        var elde = _cariOnbellek.AraGosterim(temiz);
        if (elde != null)
            OnerileriYaz(elde, false);

        CariYukleniyor = true;
        // A cancellation caused by a newer search ends silently. Other failures go to
        // DogrulamaHatasi. The finally block clears the loading flag in both cases.
        try
        {
            // The 180 ms wait, using the token, acts as a debounce. If another keystroke cancels
            // during the wait, no request is sent.
            await Task.Delay(180, ct);
            var sonuc = await _pos.CariAraAsync(temiz, limit: 25, ct);
            // The reply is dropped if the user picked a customer meanwhile or the text changed
            // after this search began. The text check catches replies that were not cancelled in
            // time.
            if (CariSecildi) { CariYukleniyor = false; return; }
            if (CariAramaMetni.Trim() != temiz) { CariYukleniyor = false; return; }
            _cariOnbellek.Yaz(temiz, sonuc);
            OnerileriYaz(sonuc, true);
        }
        catch (Exception) when (ct.IsCancellationRequested) { return; }
        catch (Exception ex) { DogrulamaHatasi = "Cari arama hatasi: " + Desktop.Services.HataBildir.Mesaj(ex); }
        finally { CariYukleniyor = false; }
    }

    /// <summary>
    /// Stores the choice first, then writes its display text under the guard flag so the text
    /// handler leaves the selection intact.
    /// </summary>
    public void CariSec(PosCariArama oneri)
    {
        _cariKod = oneri.CariKod; _cariUnvan = oneri.Unvan;
        _srmrkKodu = oneri.SrmrkKodu; _srmrkAdi = oneri.SrmrkAdi;
        _cariSecimYaziliyor = true; CariAramaMetni = oneri.AlanMetni; _cariSecimYaziliyor = false;
        // Clearing the suggestions and the searched flag hides both the list and the not-found
        // text.
        CariSecildi = true; CariOnerileri.Clear(); CariYukleniyor = false;
        CariAramaYapildi = false;
        CariHatali = false; DogrulamaHatasi = null;
        DurumDegisti();
    }

    /// <summary>
    /// True only after a confirmed empty server answer with nothing selected and no search running.
    /// </summary>
    public bool CariBulunamadi => !CariSecildi && !CariYukleniyor && CariOnerileri.Count == 0 && CariAramaYapildi;

    public string CariBulunamadiMetni => "\"" + CariAramaMetni.Trim() + "\" icin eslesen cari bulunamadi.";

    /// <summary>
    /// Both properties are computed, so every input they depend on must call this.
    /// </summary>
    private void CariDurumGuncelle()
    {
        OnPropertyChanged(nameof(CariBulunamadi));
        OnPropertyChanged(nameof(CariBulunamadiMetni));
    }

    // ---------- Tutar / Vade ----------
    [ObservableProperty] private string tutar = string.Empty;
    [ObservableProperty] private string vadeGgaa = string.Empty;
    [ObservableProperty] private int vadeYil = DateTime.Today.Year;
    /// <summary>
    /// Once the user steps the year, or a suggestion sets it, typing day and month no longer
    /// recalculates the year.
    /// </summary>
    private bool _vadeYilManuel;
    /// <summary>
    /// The last day of month the user typed (1–31). SiradakiTohum passes it as the anchor to
    /// SiradakiCek.SonrakiVade.
    /// </summary>
    private int _vadeAnkraGun;

    /// <summary>
    /// True while the editor holds an unconfirmed suggestion. Any user edit drops it, so the editor
    /// then counts as user input.
    /// </summary>
    [ObservableProperty] private bool oneriDolduruldu;

    /// <summary>
    /// When Normalle changes the text, the assignment re-enters this handler. The remaining steps
    /// then run only on that second, already-normalized pass.
    /// </summary>
    partial void OnTutarChanged(string value)
    {
        var n = TutarGirdi.Normalle(value, 9);
        if (n != value) { Tutar = n; return; }
        TutarHatali = false; DogrulamaHatasi = null;
        OneriBayraginiDusur();
        DurumDegisti();
    }

    partial void OnVadeGgaaChanged(string value)
    {
        // Keeps at most four digits, in ddMM order.
        var d = new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
        if (d.Length > 4) d = d[..4];
        var masked = MaskeleGgaa(d);
        if (masked != value) { VadeGgaa = masked; return; }
        VadeHatali = false; DogrulamaHatasi = null;
        // The anchor is captured only from user typing, not from suggestion writes. For example,
        // typing "31" stores 31.
        if (!_oneriYaziliyor && masked.Length >= 2 && int.TryParse(masked[..2], out var gun) && gun is >= 1 and <= 31)
            _vadeAnkraGun = gun;
        OneriBayraginiDusur();
        if (!_vadeYilManuel) VadeYil = OtomatikYil(masked);
        DurumDegisti();
    }

    partial void OnVadeYilChanged(int value) => DurumDegisti();

    /// <summary>
    /// Stops at the first digit that cannot continue a valid ddMM. Example: "3512" gives "3"
    /// because after 3 only 0 or 1 are allowed. "1513" gives "151" because after month digit 1 only
    /// 0–2 are allowed. Whether the day exists in that month, such as 31 April, is decided later by
    /// VadeKur.
    /// </summary>
    private static string MaskeleGgaa(string d)
    {
        var sb = new StringBuilder();
        for (var i = 0; i < d.Length; i++)
        {
            var ch = d[i];
            var ok = i switch
            {
                0 => ch is '0' or '1' or '2' or '3',
                1 => sb[0] == '0' ? ch != '0' : sb[0] == '3' ? ch is '0' or '1' : true,
                2 => ch is '0' or '1',
                3 => sb[2] == '0' ? ch != '0' : sb[2] == '1' ? ch is '0' or '1' or '2' : false,
                _ => false
            };
            if (!ok) break;
            sb.Append(ch);
        }
        return sb.ToString();
    }

    // Tarih bu yıl içinde bugünden önceyse yıl+1, değilse bu yıl. Kullanıcı yılı artır/azalt ile elle düzeltebilir.
    private int OtomatikYil(string ggaa)
    {
        // Incomplete or unparsable input keeps the current year.
        if (ggaa.Length != 4) return DateTime.Today.Year;
        if (!int.TryParse(ggaa[..2], out var g) || !int.TryParse(ggaa[2..], out var a)) return DateTime.Today.Year;
        var bugun = DateTime.Today;
        var yil = bugun.Year;
        if (g < 1 || g > 31 || a < 1 || a > 12) return yil;
        try
        {
            // Example: if today is 15 March, "1003" yields next year and "1503" yields this year.
            // An impossible date like "3104" makes DateOnly throw, and the catch keeps this year.
            var hedef = new DateOnly(yil, a, g);
            return hedef < DateOnly.FromDateTime(bugun) ? yil + 1 : yil;
        }
        catch { return yil; }
    }

    /// <summary>
    /// Stepping the year is clamped to the range from the current year to five years ahead.
    /// </summary>
    private static int YilAlt => DateTime.Today.Year;
    private static int YilUst => DateTime.Today.Year + 5;

    /// <summary>
    /// Marks the year as manual, so later day/month edits do not overwrite it, and drops the
    /// suggestion flag.
    /// </summary>
    public void VadeYilArtir()
    {
        _vadeYilManuel = true; OneriBayraginiDusur();
        VadeYil = Math.Clamp(VadeYil + 1, YilAlt, YilUst);
    }

    public void VadeYilAzalt()
    {
        _vadeYilManuel = true; OneriBayraginiDusur();
        VadeYil = Math.Clamp(VadeYil - 1, YilAlt, YilUst);
    }

    /// <summary>
    /// Writes made by SiradakiTohum must keep the suggestion marked, so the flag is only lowered
    /// for user edits.
    /// </summary>
    private void OneriBayraginiDusur()
    {
        if (!_oneriYaziliyor) OneriDolduruldu = false;
    }

    /// <summary>
    /// Returns null for cash, for an incomplete entry, and for a date DateOnly rejects, such as
    /// 3102 in any year.
    /// </summary>
    private DateOnly? VadeKur()
    {
        if (NakitMi) return null;
        var s = VadeGgaa;
        if (s.Length != 4) return null;
        if (!int.TryParse(s[..2], out var g) || !int.TryParse(s[2..], out var a)) return null;
        if (g is < 1 or > 31 || a is < 1 or > 12) return null;
        try { return new DateOnly(VadeYil, a, g); } catch { return null; }
    }

    // Geçmiş vade kenar hatasıyla görünür uyarı verir.
    public DateOnly? VadeTarihi => VadeKur();
    /// <summary>
    /// Today itself is not past, so a due date of today is valid.
    /// </summary>
    public bool VadeGecmis => VadeTarihi is DateOnly v && v < DateOnly.FromDateTime(DateTime.Today);
    public bool VadeGecerli => VadeTarihi.HasValue && !VadeGecmis;
    public bool VadeGecmisUyari => !NakitMi && VadeGecmis;
    /// <summary>
    /// The field border shows red either after a failed validation or while the date is past.
    /// </summary>
    public bool VadeKenarHatali => VadeHatali || VadeGecmisUyari;

    /// <summary>
    /// VadeKenarHatali is computed from VadeHatali, so it needs its own notification.
    /// </summary>
    partial void OnVadeHataliChanged(bool value) => OnPropertyChanged(nameof(VadeKenarHatali));

    public string VadeOzet => VadeTarihi?.ToString("dd.MM.yyyy", Tr) ?? "Tarih tamamlanmadi";

    // ---------- Borçlu ----------
    [ObservableProperty] private string borcluTuru = BorcluKendi;
    [ObservableProperty] private string borcluAdi = string.Empty;

    partial void OnBorcluTuruChanged(string value)
    {
        OnPropertyChanged(nameof(BorcluUcuncuMu));
        OnPropertyChanged(nameof(BorcluKendiMi));
        BorcluHatali = false; DogrulamaHatasi = null;
        OneriBayraginiDusur();
        DurumDegisti();
    }

    partial void OnBorcluAdiChanged(string value)
    {
        BorcluHatali = false;
        OneriBayraginiDusur();
        DurumDegisti();
    }

    public bool BorcluUcuncuMu => BorcluTuru == BorcluUcuncu;
    public bool BorcluKendiMi => BorcluTuru != BorcluUcuncu;

    public void BorcluTuruSec(string tur) => BorcluTuru = tur;

    /// <summary>
    /// For a third-party debtor this is the typed name, trimmed. Otherwise it falls back from srmrk
    /// name to srmrk code to the customer title; with no srmrk data it is _cariUnvan.
    /// </summary>
    public string EfektifBorclu => BorcluTuru == BorcluUcuncu
        ? (BorcluAdi ?? string.Empty).Trim()
        : (string.IsNullOrWhiteSpace(_srmrkAdi) ? (string.IsNullOrWhiteSpace(_srmrkKodu) ? _cariUnvan : _srmrkKodu!) : _srmrkAdi!);

    // ---------- Banka / Şube ----------
    [ObservableProperty] private string? banka = string.Empty;
    public ObservableCollection<TurkBanka> BankaOnerileri { get; } = new();

    /// <summary>
    /// Typing refreshes up to eight bank suggestions from TurkBankalari.Ara. A BankaSec write
    /// returns at once. Suggestion writes still update state but skip the list refresh.
    /// </summary>
    partial void OnBankaChanged(string? value)
    {
        if (_bankaSecimYaziliyor) return;
        BankaHatali = false; DogrulamaHatasi = null;
        OneriBayraginiDusur();
        DurumDegisti();
        if (_oneriYaziliyor) return;
        BankaOnerileri.Clear();
        var s = (value ?? string.Empty).Trim();
        if (s.Length < 1) return;
        foreach (var b in TurkBankalari.Ara(s, 8)) BankaOnerileri.Add(b);
    }

    private bool _bankaSecimYaziliyor;

    /// <summary>
    /// Writes the bank name under its own guard so the handler neither clears the flags again nor
    /// reopens the suggestion list.
    /// </summary>
    public void BankaSec(TurkBanka banka)
    {
        _bankaSecimYaziliyor = true;
        Banka = banka.Ad;
        _bankaSecimYaziliyor = false;
        BankaOnerileri.Clear();
        BankaHatali = false;
        DurumDegisti();
    }

    // ---------- Çek / Senet çoklu kalem ----------
    [ObservableProperty] private string? sube = string.Empty;

    /// <summary>
    /// Editing the branch only turns an unconfirmed suggestion into user input.
    /// </summary>
    partial void OnSubeChanged(string? value) => OneriBayraginiDusur();

    [ObservableProperty] private string? cekSenetNo = string.Empty;

    public ObservableCollection<KesKalem> Kalemler { get; } = new();
    public bool KalemlerVar => Kalemler.Count > 0;
    public string KalemSayisiMetni => $"{Kalemler.Count} kalem";
    /// <summary>
    /// An empty list sums to zero.
    /// </summary>
    public decimal KalemlerToplam => Kalemler.Sum(k => k.Tutar);

    public string FormatlanmisKalemlerToplam => TrBicim.ParaOtomatik(KalemlerToplam);

    /// <summary>
    /// Keeps digits only, up to seven. Example: "12345678" becomes "1234567" and sets _cekNoTasti
    /// before the reassignment. The re-entered pass then shows CekNoUyari and resets the flag.
    /// "12-3" becomes "123" with no warning.
    /// </summary>
    partial void OnCekSenetNoChanged(string? value)
    {
        var d = new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
        var kesik = d.Length > 7 ? d[..7] : d;
        if (kesik != value)
        {
            _cekNoTasti = d.Length > 7;
            CekSenetNo = kesik;
            return;
        }
        CekNoUyari = _cekNoTasti;
        _cekNoTasti = false;
        OneriBayraginiDusur();
    }

    [ObservableProperty] private bool cekNoUyari;
    private bool _cekNoTasti;

    [ObservableProperty] private bool kesiliyor;

    [ObservableProperty] private bool temizleVurgula;

    [ObservableProperty] private string? dogrulamaHatasi;
    [ObservableProperty] private TahsilatMakbuzOlusturYaniti? sonYanit;

    /// <summary>
    /// Set after each successful issue from TahsilatBaglantiSarti.AcilsinMi for the request that
    /// was sent.
    /// </summary>
    public bool SonKesimCekli { get; private set; }
    [ObservableProperty] private bool cariHatali;
    [ObservableProperty] private bool tutarHatali;
    [ObservableProperty] private bool vadeHatali;
    [ObservableProperty] private bool borcluHatali;
    [ObservableProperty] private bool bankaHatali;

    /// <summary>
    /// Whether the editor counts toward the total and the add-button text both depend on this flag.
    /// </summary>
    partial void OnOneriDoldurulduChanged(bool value)
    {
        OnPropertyChanged(nameof(EditorSayilir));
        OnPropertyChanged(nameof(KalemEkleButonMetni));
        OnPropertyChanged(nameof(OneriSeritMetni));
        DurumDegisti();
    }

    /// <summary>
    /// Missing amount becomes 0 and missing date becomes today. Callers only build an item after
    /// validation has passed. Cheque numbers go through SiradakiCek.NoTamamla; note numbers are
    /// only trimmed.
    /// </summary>
    private KesKalem EditorKalem() => new(
        Tip,
        ParseTutar(Tutar) ?? 0m,
        VadeTarihi ?? DateOnly.FromDateTime(DateTime.Today),
        EfektifBorclu,
        CekMi ? SiradakiCek.NoTamamla(CekSenetNo) : (CekSenetNo ?? string.Empty).Trim(),
        (Banka ?? string.Empty).Trim(),
        (Sube ?? string.Empty).Trim(),
        string.Empty,
        string.Empty);

    /// <summary>
    /// Example: confirmed items of 1000 and 500 plus a valid user-entered editor amount of 250 give
    /// 1750. If the editor holds an unconfirmed suggestion, the total is 1500. Cash always gives 0.
    /// </summary>
    public decimal KesToplam
    {
        get => NakitMi ? 0m : KalemlerToplam + (EditorSayilir ? (ParseTutar(Tutar) ?? 0m) : 0m);
    }

    public string KesButonMetni
    {
        get
        {
            if (NakitMi || KesToplam <= 0m) return "Makbuz Kes";
            return "Makbuz Kes · ₺" + KesToplam.ToString("N2", Tr);
        }
    }

    public string TutarBaslik => NakitMi ? "Tutar (₺) *" : "Çek/Senet Tutarı (₺)";

    /// <summary>
    /// A selected customer with a non-blank code is required for every type.
    /// </summary>
    public bool FormGecerli
    {
        get
        {
            if (!CariSecildi || string.IsNullOrWhiteSpace(_cariKod)) return false;
            if (NakitMi)
            {
                var tu = ParseTutar(Tutar);
                return tu.HasValue && tu.Value > 0m;
            }
            // Matches what MakbuzKesAsync would send: confirmed items, or an editor that is valid
            // and not a pending suggestion.
            return KalemlerVar || EditorSayilir;
        }
    }

    // Boş editör: hiçbir alan doldurulmamış.
    public bool EditorBos => string.IsNullOrWhiteSpace(Tutar) && string.IsNullOrWhiteSpace(VadeGgaa)
        && string.IsNullOrWhiteSpace(BorcluAdi) && string.IsNullOrWhiteSpace(Banka)
        && string.IsNullOrWhiteSpace(Sube) && string.IsNullOrWhiteSpace(CekSenetNo);

    // Cari seçilmemiş, kalem yok ve editör boş.
    public bool FormBos => !CariSecildi && string.IsNullOrWhiteSpace(CariAramaMetni) && string.IsNullOrWhiteSpace(Tutar)
        && Kalemler.Count == 0 && EditorBos;

    // Boş formda "Temizle" gizlenir.
    public bool TemizleButonGoster => !FormBos;

    /// <summary>
    /// Used for type selection from the view. Leaving cheque/note mode would silently drop entered
    /// data, so that path is blocked.
    /// </summary>
    public void TipSecGuardli(int yeniTip)
    {
        // Çek/Senet → Nakit: kalem ya da dolu editör varsa tip değişmez, "Temizle" vurgulanır.
        if (yeniTip == 0 && !NakitMi && (Kalemler.Count > 0 || !EditorBos))
        {
            TemizleVurgula = true;
            // Tip is unchanged, so re-raising the flags makes bindings read the current type
            // again.
            OnPropertyChanged(nameof(NakitMi));
            OnPropertyChanged(nameof(CekMi));
            OnPropertyChanged(nameof(SenetMi));
            return;
        }
        TemizleVurgula = false;
        // Clears any remaining items before switching to cash.
        if (yeniTip == 0 && Kalemler.Count > 0)
            Kalemler.Clear();
        Tip = yeniTip;
    }

    /// <summary>
    /// Sifirla restores the current type, so the switch to cash is done afterwards.
    /// </summary>
    public void FormTemizle()
    {
        TemizleVurgula = false;
        Sifirla();
        Tip = 0;
    }

    public void VurguTuketildi() => TemizleVurgula = false;

    private void FormBosGuncelle()
    {
        OnPropertyChanged(nameof(FormBos));
        OnPropertyChanged(nameof(TemizleButonGoster));
    }

    // ---------- Sıradaki çek/senet önerisi ----------
    // Eklenen kalemden sonraki vade ve numara editöre önerilir; "Listeye Ekle" ile onaylanır.
    private bool _oneriYaziliyor;

    public void TipSec(int tip) => Tip = tip;

    /// <summary>
    /// The anchor is the larger of the remembered typed day and ekAnkraGun. The next due date and
    /// number come from the previous item. A number longer than seven digits is left empty instead
    /// of being cut by the number handler. The debtor stays "own" when SiradakiCek.AyniBorclu
    /// matches the customer's name; otherwise it becomes a third party with the previous name.
    /// </summary>
    private void SiradakiTohum(KesKalem onceki, int ekAnkraGun = 0)
    {
        var ankra = Math.Max(_vadeAnkraGun, ekAnkraGun);
        var vade = SiradakiCek.SonrakiVade(onceki.Vade, ankra);
        var no = SiradakiCek.SonrakiNo(onceki.CekSenetNo);
        if (no.Length > 7) no = string.Empty;
        var ayniBorclu = SiradakiCek.AyniBorclu(KendiBorcluAdi(), onceki.Borclu);
        // Every write below runs under this flag, so the handlers keep the suggestion marked, skip
        // the bank list refresh and do not overwrite the anchor.
        _oneriYaziliyor = true;
        try
        {
            Tip = onceki.Tip;
            // Format "0.##" with Turkish culture turns 1250.5 into "1250,5". The text then passes
            // through the amount handler like typed input.
            Tutar = onceki.Tutar.ToString("0.##", Tr);
            VadeGgaa = vade.ToString("ddMM", CultureInfo.InvariantCulture);
            // Marking the year manual stops later day/month edits from replacing the suggested
            // year with OtomatikYil.
            _vadeYilManuel = true; VadeYil = vade.Year;
            BorcluTuru = ayniBorclu ? BorcluKendi : BorcluUcuncu;
            BorcluAdi = ayniBorclu ? string.Empty : onceki.Borclu;
            Banka = onceki.Banka; BankaOnerileri.Clear();
            Sube = onceki.Sube; CekSenetNo = no;
            CekNoUyari = false;
            _vadeAnkraGun = ankra;
            TemizleVurgular(); DogrulamaHatasi = null;
        }
        finally { _oneriYaziliyor = false; }
        // Set after the flag is lowered so its change handler re-raises the editor-dependent
        // properties.
        OneriDolduruldu = true;
        DurumDegisti();
    }

    /// <summary>
    /// Same fallback order as the own-debtor branch of EfektifBorclu.
    /// </summary>
    private string KendiBorcluAdi() => string.IsNullOrWhiteSpace(_srmrkAdi)
        ? (string.IsNullOrWhiteSpace(_srmrkKodu) ? _cariUnvan : _srmrkKodu!)
        : _srmrkAdi!;

    public void OneriTemizle()
    {
        EditorSifirla();
        DurumDegisti();
    }

    /// <summary>
    /// The fields are cleared under the suggestion flag, so the suggestion is dropped explicitly
    /// afterwards.
    /// </summary>
    public void BankaGrubuTemizle()
    {
        _oneriYaziliyor = true;
        try
        {
            Banka = string.Empty;
            BankaOnerileri.Clear();
            Sube = string.Empty;
            CekSenetNo = string.Empty; CekNoUyari = false;
            BankaHatali = false; DogrulamaHatasi = null;
        }
        finally { _oneriYaziliyor = false; }
        OneriDolduruldu = false;
        DurumDegisti();
    }

    public string OneriSeritMetni => SenetMi
        ? "Sıradaki senet hazır — onaylamak için \"Listeye Ekle\"ye basın."
        : "Sıradaki çek hazır — onaylamak için \"Listeye Ekle\"ye basın.";

    private void KalemlerDegisti()
    {
        OnPropertyChanged(nameof(KalemlerVar));
        OnPropertyChanged(nameof(KalemSayisiMetni));
        OnPropertyChanged(nameof(KalemlerToplam));
        OnPropertyChanged(nameof(FormatlanmisKalemlerToplam));
        OnPropertyChanged(nameof(FormGecerli));
        OnPropertyChanged(nameof(KesToplam));
        OnPropertyChanged(nameof(KesButonMetni));
        OnPropertyChanged(nameof(FormBos));
        OnPropertyChanged(nameof(TemizleButonGoster));
    }

    /// <summary>
    /// Valid only for cheque/note, when EksikEditor finds nothing missing.
    /// </summary>
    public bool EditorGecerli => !NakitMi && EksikEditor().Count == 0;
    /// <summary>
    /// A pending suggestion is excluded so it is never added to the total or sent without
    /// confirmation.
    /// </summary>
    public bool EditorSayilir => EditorGecerli && !OneriDolduruldu;
    public string KalemEkleButonMetni => OneriDolduruldu ? "Listeye Ekle" : "Çek/Senet Ekle";

    /// <summary>
    /// The returned keys select which field highlights to turn on. A bank is required only for
    /// cheques, and a past date counts as missing.
    /// </summary>
    public HashSet<string> EksikEditor()
    {
        var eksik = new HashSet<string>();
        var tutar = ParseTutar(Tutar);
        if (tutar is null or <= 0) eksik.Add("TUTAR");
        if (VadeTarihi is null || VadeGecmis) eksik.Add("VADE");
        if (string.IsNullOrWhiteSpace(EfektifBorclu)) eksik.Add("BORCLU");
        if (CekMi && string.IsNullOrWhiteSpace(Banka)) eksik.Add("BANKA");
        return eksik;
    }

    /// <summary>
    /// The customer is checked together with the editor fields, so every missing field lights up at
    /// once. On success the added item seeds the next suggestion.
    /// </summary>
    public void KalemEkle()
    {
        if (NakitMi) return;
        var eksik = new HashSet<string>();
        if (!CariSecildi || string.IsNullOrWhiteSpace(_cariKod)) eksik.Add("CARI");
        foreach (var a in EksikEditor()) eksik.Add(a);
        if (eksik.Count > 0)
        {
            CariHatali = eksik.Contains("CARI");
            TutarHatali = eksik.Contains("TUTAR"); VadeHatali = eksik.Contains("VADE");
            BorcluHatali = eksik.Contains("BORCLU"); BankaHatali = eksik.Contains("BANKA");
            // A past date gets its specific message even when other fields are also missing.
            DogrulamaHatasi = VadeGecmis ? VadeGecmisHata : "Eklemek için çek/senet alanlarını tamamlayın.";
            return;
        }
        var k = EditorKalem();
        Kalemler.Add(k);
        SiradakiTohum(k);
        KalemlerDegisti();
    }

    public void KalemSil(KesKalem kalem)
    {
        if (Kalemler.Remove(kalem)) { DogrulamaHatasi = null; KalemlerDegisti(); }
    }

    /// <summary>
    /// Resets only the editor and its flags. The customer and confirmed items stay.
    /// </summary>
    private void EditorSifirla()
    {
        Tutar = string.Empty;
        VadeGgaa = string.Empty; VadeYil = DateTime.Today.Year; _vadeYilManuel = false;
        _vadeAnkraGun = 0;
        BorcluTuru = BorcluKendi; BorcluAdi = string.Empty;
        Banka = string.Empty; BankaOnerileri.Clear();
        Sube = string.Empty; CekSenetNo = string.Empty;
        CekNoUyari = false; _cekNoTasti = false;
        OneriDolduruldu = false;
        TemizleVurgular(); DogrulamaHatasi = null;
    }

    private void TemizleVurgular()
    {
        CariHatali = TutarHatali = VadeHatali = BorcluHatali = BankaHatali = false;
    }

    /// <summary>
    /// Called after any input that can change these computed properties, since none of them raise
    /// notifications themselves.
    /// </summary>
    private void DurumDegisti()
    {
        OnPropertyChanged(nameof(FormGecerli));
        OnPropertyChanged(nameof(VadeGecerli));
        OnPropertyChanged(nameof(VadeGecmis));
        OnPropertyChanged(nameof(VadeGecmisUyari));
        OnPropertyChanged(nameof(VadeKenarHatali));
        OnPropertyChanged(nameof(VadeTarihi));
        OnPropertyChanged(nameof(VadeOzet));
        OnPropertyChanged(nameof(EfektifBorclu));
        OnPropertyChanged(nameof(EditorSayilir));
        OnPropertyChanged(nameof(KesToplam));
        OnPropertyChanged(nameof(KesButonMetni));
        OnPropertyChanged(nameof(FormBos));
        OnPropertyChanged(nameof(TemizleButonGoster));
    }

    /// <summary>
    /// The toolkit generates MakbuzKesCommand from this method.
    /// </summary>
    [RelayCommand]
    private async Task MakbuzKesAsync()
    {
        if (!CariSecildi || string.IsNullOrWhiteSpace(_cariKod))
        {
            CariHatali = true; DogrulamaHatasi = "Önce cari seçin."; return;
        }
        TahsilatMakbuzOlusturIstek istek;
        if (NakitMi)
        {
            var tu = ParseTutar(Tutar);
            if (tu is null or <= 0) { TutarHatali = true; DogrulamaHatasi = "Geçerli bir tutar girin."; return; }
            // The cap is inclusive, so exactly 10,000,000 is accepted.
            if (tu > 10_000_000m) { DogrulamaHatasi = "Tutar 10.000.000'dan büyük olamaz."; return; }
            istek = new TahsilatMakbuzOlusturIstek(
                0, _cariKod.Trim(), tu.Value,
                string.IsNullOrWhiteSpace(_cariUnvan) ? null : _cariUnvan.Trim(),
                string.IsNullOrWhiteSpace(_srmrkKodu) ? null : _srmrkKodu,
                _auth.CurrentUser?.Plasiyer);
        }
        else
        {
            // Boş editör ya da onaylanmamış öneri kesime katılmaz; geçersiz dolu editör hatayla durur.
            KesKalem? fiili;
            // An empty editor or an unconfirmed suggestion adds nothing. A filled, valid editor
            // becomes an extra item. A filled, invalid editor stops issuing with highlights.
            if (EditorBos) fiili = null;
            else if (OneriDolduruldu) fiili = null;
            else if (EditorGecerli) fiili = EditorKalem();
            else
            {
                var eksikEditor = EksikEditor();
                TutarHatali = eksikEditor.Contains("TUTAR");
                VadeHatali = eksikEditor.Contains("VADE");
                BorcluHatali = eksikEditor.Contains("BORCLU");
                BankaHatali = eksikEditor.Contains("BANKA");
                DogrulamaHatasi = VadeGecmis ? VadeGecmisHata : "Eksik veya geçersiz çek/senet alanlarını kontrol edin.";
                return;
            }
            // Working on a copy keeps Kalemler unchanged when the editor item is added for this
            // request only.
            var hedef = Kalemler.ToList();
            if (fiili != null) hedef.Add(fiili);
            if (hedef.Count == 0)
            {
                DogrulamaHatasi = OneriDolduruldu
                    ? "Önerilen " + (SenetMi ? "senedi" : "çeki") + " onaylamak için \"Listeye Ekle\"ye basın."
                    : "En az bir çek/senet ekleyin.";
                return;
            }
            var bugun = DateOnly.FromDateTime(DateTime.Today);
            // Every item is rechecked, because items confirmed on an earlier day may now be past.
            if (hedef.Any(k => k.Vade < bugun))
            {
                VadeHatali = true;
                DogrulamaHatasi = VadeGecmisHata;
                return;
            }
            var toplam = hedef.Sum(k => k.Tutar);
            if (toplam > 10_000_000m) { DogrulamaHatasi = "Toplam tutar 10.000.000'dan büyük olamaz."; return; }
            // The request type is taken from the first item.
            istek = new TahsilatMakbuzOlusturIstek(
                hedef[0].Tip,
                _cariKod.Trim(),
                toplam,
                string.IsNullOrWhiteSpace(_cariUnvan) ? null : _cariUnvan.Trim(),
                string.IsNullOrWhiteSpace(_srmrkKodu) ? null : _srmrkKodu,
                _auth.CurrentUser?.Plasiyer,
                Kalemler: hedef.Select(k => k.ToIstek()).ToList());
        }
        // The flag marks the call as in progress until the finally block clears it.
        Kesiliyor = true; DogrulamaHatasi = null;
        try
        {
            var yanit = await _service.MakbuzKesAsync(istek);
            // Set before SonYanit, so whatever reacts to SonYanit sees the matching value.
            SonKesimCekli = TahsilatBaglantiSarti.AcilsinMi(istek);
            SonYanit = yanit;
        }
        catch (Exception ex) when (Services.ApiHata.IptalZinciri(ex))
        {
            // A timeout does not prove failure, so the user is sent to check before issuing again.
            DogrulamaHatasi = "Sunucu zamanında yanıt vermedi; makbuz kesilmiş olabilir. Yeniden kesmeden önce Teslim Takibi'ne bakın.";
        }
        catch (Exception ex) { DogrulamaHatasi = "Makbuz kesilemedi: " + Desktop.Services.HataBildir.Mesaj(ex); }
        finally { Kesiliyor = false; }
    }

    /// <summary>
    /// Assigning empty search text runs its handler, which clears the selection and, through
    /// CariAraAsync, the suggestions.
    /// </summary>
    public void Sifirla()
    {
        var mevcut = Tip;
        CariAramaMetni = string.Empty; CariSecildi = false; _cariKod = string.Empty; _cariUnvan = string.Empty; _srmrkKodu = null; _srmrkAdi = null;
        CariAramaYapildi = false; CariOnerileri.Clear();
        Tutar = string.Empty; VadeGgaa = string.Empty; VadeYil = DateTime.Today.Year; _vadeYilManuel = false;
        _vadeAnkraGun = 0;
        BorcluTuru = BorcluKendi; BorcluAdi = string.Empty;
        Banka = string.Empty; BankaOnerileri.Clear(); Sube = string.Empty; CekSenetNo = string.Empty;
        CekNoUyari = false; _cekNoTasti = false;
        OneriDolduruldu = false;
        Kalemler.Clear();
        DogrulamaHatasi = null; TemizleVurgular();
        // Assigning an unchanged Tip raises nothing, since the generated setter skips equal
        // values. The explicit DurumDegisti and KalemlerDegisti calls refresh the derived state
        // instead.
        Tip = mevcut;
        DurumDegisti();
        KalemlerDegisti();
    }

    /// <summary>
    /// Returns null when the text cannot be parsed, which validation treats as a missing amount.
    /// </summary>
    private static decimal? ParseTutar(string? s) => TutarGirdi.Ayristir(s);
}
