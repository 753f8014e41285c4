/*
 * Backs the card-charge page: the user picks an account through a debounced, cached search, enters
 * amount, card number, expiry and CVV, and the POS service starts either a bank 3D session or a
 * direct charge. Each typed value is normalized in its generated change hook, which writes the
 * formatted text back and returns, so the follow-up work runs only on the second pass with already
 * formatted text. A card-number change starts a delayed BIN lookup whose result decides the
 * installment bank, the maximum installment count and the logos. An account selection or BIN
 * change reloads commission solutions that feed the installment rows and summary texts. Derived
 * properties are plain getters whose change notices are raised by hand through DurumDegisti,
 * OzetDegisti, CariDurumGuncelle and CariBakiyeTazele.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Kart Geçilen sayfası ViewModel'i — kart bilgileri gir, tahsilatı başlat.</summary>
public sealed partial class KartGecViewModel : ObservableObject
{
    /// <summary>
    /// DurumDegisti compares DogrulamaHatasi with this text by value, so only this warning clears
    /// itself once the form becomes valid; other error texts stay until an input hook clears them.
    /// </summary>
    const string EksikAlanMesaji = "Eksik veya geçersiz alanları kontrol edin.";

    /// <summary>
    /// Used for every "N2" amount in the summary, so 1234.5 is shown as "1.234,50".
    /// </summary>
    static readonly CultureInfo TrKultur = CultureInfo.GetCultureInfo("tr-TR");

    readonly IPosService _service;
    readonly IAuthService _auth;
    readonly ApiRotaYoneticisi _rota;
    readonly LogoDeposu _logolar;
    /// <summary>
    /// Scheme key whose logo load was started last; SemaLogoAtaAsync checks it so a slower load for
    /// an earlier key is ignored.
    /// </summary>
    string? _sonSemaAnahtar;

    public KartGecViewModel(IPosService service, IAuthService auth, ApiRotaYoneticisi rota, LogoDeposu logolar)
    {
        _service = service;
        _auth = auth;
        _rota = rota;
        _logolar = logolar;
    }

    /// <summary>
    /// Retries the local route only when it was active before, is inactive now and is configured;
    /// an exception from the attempt is swallowed so the caller carries on.
    /// </summary>
    public async Task YerelAgaDonmeyiDeneAsync()
    {
        if (!_rota.YerelDahaOnceAktifOldu || _rota.YerelAktif || !_rota.YerelYapilandirildi) return;
        try { await _rota.ManuelYerelDeneAsync(); } catch { }
    }

    [ObservableProperty] public partial Core.Models.PosBanka? Acquirer { get; set; }
    /// <summary>
    /// Searched by TekCekimAcquirer and TaksitAcquirer; setting it rebuilds installment rows
    /// through OnBankalarChanged.
    /// </summary>
    [ObservableProperty] public partial IReadOnlyList<Core.Models.PosBanka> Bankalar { get; set; } = Array.Empty<Core.Models.PosBanka>();
    [ObservableProperty] public partial bool AcquirerYukleniyor { get; set; }
    [ObservableProperty] public partial string CariAramaMetni { get; set; } = string.Empty;
    /// <summary>
    /// Replaced as a whole by OnerileriYaz and emptied on short text, selection and reset.
    /// </summary>
    public BulkObservableCollection<Core.Models.PosCariArama> CariOnerileri { get; } = new();
    [ObservableProperty] public partial bool CariYukleniyor { get; set; }
    [ObservableProperty] public partial bool CariSecildi { get; set; }
    /// <summary>
    /// True only after a real answer (server or exact cache hit); CariBulunamadi needs it so the
    /// "no match" text never shows for a cached preview or an empty field.
    /// </summary>
    [ObservableProperty] public partial bool CariAramaYapildi { get; set; }

    /// <summary>
    /// Filled only by CariSec and emptied when the search text is edited by hand; FormGecerli and
    /// BaslatAsync require _cariKod to be non-blank.
    /// </summary>
    string _cariKod = string.Empty, _cariUnvan = string.Empty;
    PosCariArama? _seciliCari;

    // Seçilen carinin SERPMRK kodu; tahsilat isteğine eklenir. Arama metni elle değişince sıfırlanır.
    string? _srmrkKodu;
    /// <summary>
    /// True only while CariSec writes the chosen account's text into CariAramaMetni, so
    /// OnCariAramaMetniChanged skips it instead of treating it as typing and wiping the selection
    /// just made.
    /// </summary>
    bool _cariSecimYaziliyor;

    [ObservableProperty] public partial string Tutar { get; set; } = string.Empty;
    [ObservableProperty] public partial string KartSahibi { get; set; } = string.Empty;
    [ObservableProperty] public partial string KartNo { get; set; } = string.Empty;
    [ObservableProperty] public partial string Skt { get; set; } = string.Empty;
    [ObservableProperty] public partial string Cvv { get; set; } = string.Empty;
    /// <summary>
    /// 1 means a single payment; it is clamped to 1..MaxTaksit wherever it is read or after BIN
    /// changes.
    /// </summary>
    [ObservableProperty] public partial int Taksit { get; set; } = 1;
    [ObservableProperty] public partial PosBinSonuc? BinSonuc { get; set; }
    /// <summary>
    /// Three states: null while the number is incomplete and fails the check, true when it passes,
    /// false once it reached full length and still fails.
    /// </summary>
    [ObservableProperty] public partial bool? KartNoLuhnGecerli { get; set; }
    /// <summary>
    /// Solution used for a single payment; KomisyonCozumTaksit is used for counts above 1, and both
    /// come from LoadKomisyonDahilAsync.
    /// </summary>
    [ObservableProperty] public partial PosKomisyonDahilCozum? KomisyonDahilCozum { get; set; }
    [ObservableProperty] public partial PosKomisyonDahilCozum? KomisyonCozumTaksit { get; set; }
    public ObservableCollection<TaksitSatiriVM> TaksitSatirlari { get; } = new();
    /// <summary>
    /// Defaults to 3D; BaslatAsync ignores a false value unless the current user is a developer.
    /// </summary>
    [ObservableProperty] public partial bool Uc3dKullan { get; set; } = true;

    public bool Non3dGorunur => _auth.CurrentUser?.IsGelistirici ?? false;
    public bool Non3dUyariGorunur => Non3dGorunur && !Uc3dKullan;
    public string Uc3dAciklama => Uc3dKullan
        ? "Bankanın doğrulama (OTP/şifre) ekranı açılır."
        : "Doğrudan çekim — banka doğrulama ekranı açılmaz.";

    [ObservableProperty] public partial string? DogrulamaHatasi { get; set; }
    public bool HataVar => !string.IsNullOrWhiteSpace(DogrulamaHatasi);
    [ObservableProperty] public partial bool IsLoading { get; set; }
    [ObservableProperty] public partial string? IslemDurumMetni { get; set; }
    [ObservableProperty] public partial PosOdeme3dBaslatYaniti? Hazir3dOturum { get; set; }
    [ObservableProperty] public partial string? TamamlananOrderId { get; set; }
    [ObservableProperty] public partial bool CariHatali { get; set; }
    [ObservableProperty] public partial bool TutarHatali { get; set; }
    [ObservableProperty] public partial bool KartNoHatali { get; set; }
    [ObservableProperty] public partial bool SktHatali { get; set; }
    [ObservableProperty] public partial bool CvvHatali { get; set; }

    /// <summary>
    /// Last formatted amount text; OnTutarChanged compares lengths with it to tell TutarGirdi.Yaz
    /// whether the user deleted characters.
    /// </summary>
    string _tutarSonGosterim = string.Empty;

    public bool TaksitYapilabilir => BinSonuc?.TaksitYapilabilir ?? false;

    /// <summary>
    /// First active bank flagged as the single-payment default, falling back to Acquirer when none
    /// is flagged.
    /// </summary>
    public Core.Models.PosBanka? TekCekimAcquirer
        => Bankalar.FirstOrDefault(b => b.Aktif && b.TekCekimVarsayilan) ?? Acquirer;

    /// <summary>
    /// Installment bank: the active bank whose BankaKodu equals the BIN result's BankaKod,
    /// otherwise Acquirer, so an unrecognized card or no match always falls back to the default
    /// bank.
    /// </summary>
    public Core.Models.PosBanka? TaksitAcquirer
    {
        get
        {
            var bk = BinSonuc?.BankaKod;
            var eslesen = bk is not null ? Bankalar.FirstOrDefault(b => b.Aktif && b.BankaKodu == bk) : null;
            return eslesen ?? Acquirer;
        }
    }

    /// <summary>
    /// The bank the charge is sent to: the single-payment bank for Taksit 1 (or less), the
    /// installment bank otherwise.
    /// </summary>
    public Core.Models.PosBanka? EfektifAcquirer => Taksit <= 1 ? TekCekimAcquirer : TaksitAcquirer;

    /// <summary>
    /// 1 unless the BIN result allows installments; then the installment bank's maximum, floored at
    /// 1, so a bank maximum of 0 or a missing bank still yields 1.
    /// </summary>
    public int MaxTaksit => !TaksitYapilabilir ? 1 : Math.Max(1, TaksitAcquirer?.MaxTaksit ?? 1);

    /// <summary>
    /// One entry per allowed count, e.g. MaxTaksit 6 gives 1 through 6.
    /// </summary>
    public IReadOnlyList<int> TaksitSecenekler => Enumerable.Range(1, Math.Max(1, MaxTaksit)).ToArray();

    public bool TaksitAcik => MaxTaksit > 1;

    public bool BinTanindi => BinSonuc?.Taninan ?? false;

    public string BinBilgi
    {
        get
        {
            // Bank name and card type are left out when their logo is already loaded; under 8
            // digits nothing shows, 8 or more unrecognized digits show the single-payment notice,
            // and e.g. a scheme logo without a bank logo leaves just the bank name.
            if (!BinTanindi) return KartNoHam.Length < 8 ? string.Empty : "Banka tanınmadı — yalnız tek çekim.";
            var banka = BankaLogo is not null ? string.Empty : BinSonuc!.BankaAd ?? string.Empty;
            var tip = SemaLogo is not null ? string.Empty : BinSonuc!.KartTipi ?? string.Empty;
            if (banka.Length == 0) return tip;
            return tip.Length == 0 ? banka : banka + " · " + tip;
        }
    }

    public string KartSema
    {
        get
        {
            // BIN card type wins only when it is one of the four listed schemes after trimming and
            // upper-casing; otherwise the scheme is detected from the typed digits, or empty.
            var tip = BinSonuc?.KartTipi?.Trim().ToUpperInvariant();
            if (tip is "VISA" or "MASTERCARD" or "TROY" or "AMEX") return tip;
            return Core.Util.KartNo.SemaTespit(KartNoHam) ?? string.Empty;
        }
    }

    public bool KartNoGecersizUyari => KartNoLuhnGecerli == false;

    public bool TaksitSecenekVar => TaksitYapilabilir && MaxTaksit > 1;

    /// <summary>
    /// Same field rules that BaslatAsync checks one by one, plus a resolved bank; the 1,000,000
    /// upper limit is checked only when charging.
    /// </summary>
    public bool FormGecerli =>
        EfektifAcquirer is not null
        && CariSecildi
        && !string.IsNullOrWhiteSpace(_cariKod)
        && ParseTutar(Tutar) is > 0m
        && Core.Util.KartNo.LuhnGecerli(KartNo)
        && KartSkt.Gecerli(Skt)
        && Cvv.Length is >= 3 and <= 4;

    /// <summary>
    /// Plain label before a BIN result or when installments are offered; a recognized or failed
    /// lookup without installments marks the button as single payment.
    /// </summary>
    public string OdemeAlMetni => BinSonuc is null || TaksitSecenekVar ? "Ödeme Al" : "Ödeme Al (Tek Çekim)";

    public bool SktGecmis => KartSkt.Gecmis(Skt);

    bool KartNoYazildi => KartNo.Length > 0;
    bool TutarYazildi => Tutar.Length > 0;

    /// <summary>
    /// Highlights the account field after a failed validation, or as soon as an amount or card
    /// number is typed while no account is chosen.
    /// </summary>
    public bool CariVurgu => CariHatali || ((TutarYazildi || KartNoYazildi) && !CariSecildi);

    public bool TutarVurgu => TutarHatali || (KartNoYazildi && ParseTutar(Tutar) is not > 0m);

    /// <summary>
    /// Raises the notices for all form-level getters, clears only the missing-field warning once
    /// everything is valid, then refreshes the summary.
    /// </summary>
    void DurumDegisti()
    {
        OnPropertyChanged(nameof(FormGecerli));
        OnPropertyChanged(nameof(OdemeAlMetni));
        OnPropertyChanged(nameof(TaksitSecenekVar));
        OnPropertyChanged(nameof(CariVurgu));
        OnPropertyChanged(nameof(TutarVurgu));
        OnPropertyChanged(nameof(SktGecmis));
        if (DogrulamaHatasi == EksikAlanMesaji && FormGecerli) DogrulamaHatasi = null;
        OzetDegisti();
    }

    public bool TutarGecerli => ParseTutar(Tutar) is > 0m;

    public bool KartBilgisiTamam =>
        Core.Util.KartNo.LuhnGecerli(KartNo)
        && KartSkt.Gecerli(Skt)
        && Cvv.Length is >= 3 and <= 4;

    /// <summary>
    /// Shows the chosen account's text only while a selection stands, otherwise a dash.
    /// </summary>
    public string OzetCariText => !CariSecildi || string.IsNullOrWhiteSpace(CariAramaMetni) ? "—" : CariAramaMetni.Trim();

    /// <summary>
    /// Dash for empty, unparsable, zero or negative amounts; otherwise the Turkish-formatted amount
    /// with the lira sign.
    /// </summary>
    public string OzetTutarText => ParseTutar(Tutar) is decimal t && t > 0 ? "₺" + t.ToString("N2", TrKultur) : "—";

    public string OzetTaksitText
    {
        get
        {
            // Clamped like the charge itself, so Taksit 9 with MaxTaksit 6 shows "6 Taksit".
            var n = Math.Clamp(Taksit, 1, Math.Max(1, MaxTaksit));
            return n > 1 ? $"{n} Taksit" : "Tek Çekim";
        }
    }

    public string OzetAcquirerText => EfektifAcquirer?.BankaAdi ?? string.Empty;

    (decimal? Cekilen, bool KomisyonDahil, decimal Oran, int N) Cekilecek()
    {
        // Gross charge: with n = 1 the single-payment solution, else the installment one; when it
        // marks commission as included the amount is raised by its rate, e.g. 1000 at 2.5 gives
        // 1000 × 1.025 = 1025, otherwise it stays 1000, and it is null without a positive amount.
        var n = Math.Clamp(Taksit, 1, Math.Max(1, MaxTaksit));
        var cozum = n == 1 ? KomisyonDahilCozum : KomisyonCozumTaksit;
        var d = cozum?.Durum(n);
        var komisyonDahil = d?.KomisyonDahil ?? false;
        decimal oran = d is not null ? d.Oran : 0;
        decimal? cekilen = ParseTutar(Tutar) is decimal t && t > 0
            ? (komisyonDahil ? t * (1 + oran / 100m) : t)
            : null;
        return (cekilen, komisyonDahil, oran, n);
    }

    public string OzetCekilecekText => Cekilecek().Cekilen is decimal c ? "₺" + c.ToString("N2", TrKultur) : "—";

    public string OzetKomisyonNotu
    {
        get
        {
            // Empty when commission is not included; the rate is shown only when above zero.
            var (_, dahil, oran, _) = Cekilecek();
            if (!dahil) return string.Empty;
            return oran > 0 ? "Komisyon dahil (%" + TaksitSatiriVM.OranKisa(oran) + ")" : "Komisyon dahil";
        }
    }

    public string OzetAylikText
    {
        get
        {
            // Monthly share of the gross charge, e.g. 1025 over 3 shows "Aylık ₺341,67"; empty for
            // a single payment or no amount.
            var (cekilen, _, _, n) = Cekilecek();
            if (n <= 1 || cekilen is not decimal c) return string.Empty;
            return "Aylık ₺" + (c / n).ToString("N2", TrKultur);
        }
    }

    /// <summary>
    /// Logo path whose load was started last, guarding BankaLogoAtaAsync against late results.
    /// </summary>
    string? _sonBankaLogoYolu;
    [ObservableProperty] public partial ImageSource? BankaLogo { get; set; }
    [ObservableProperty] public partial ImageSource? SemaLogo { get; set; }
    [ObservableProperty] public partial ImageSource? AcquirerLogo { get; set; }
    public bool KartLogoVar => BankaLogo is not null || SemaLogo is not null;

    /// <summary>
    /// Loaded logos decide whether names are printed as text, so the texts that hide a name next to
    /// a logo are refreshed.
    /// </summary>
    void LogoDegisti()
    {
        OnPropertyChanged(nameof(OzetBankaText));
        OnPropertyChanged(nameof(BinBilgi));
        OnPropertyChanged(nameof(KartLogoVar));
    }

    /// <summary>
    /// Bank name as text only when the card was recognized and no bank logo is loaded.
    /// </summary>
    public string OzetBankaText => BankaLogo is null && BinTanindi ? BinSonuc!.BankaAd ?? string.Empty : string.Empty;

    void SemaLogosuTazele()
    {
        // Does nothing when the scheme key is unchanged; otherwise clears the old logo at once and
        // loads the new one without awaiting, and an empty key just leaves it cleared.
        var sema = KartSema;
        if (_sonSemaAnahtar == sema) return;
        _sonSemaAnahtar = sema;
        SemaLogo = null;
        if (sema.Length == 0) return;
        _ = SemaLogoAtaAsync(sema);
    }

    async Task SemaLogoAtaAsync(string sema)
    {
        var kaynak = await _logolar.SemaLogosuAsync(sema);
        // Assigns only if the key is still current, so a slow load for a previous card cannot
        // overwrite the newer logo.
        if (_sonSemaAnahtar == sema) SemaLogo = kaynak;
    }

    void BankaLogosuTazele()
    {
        // Keyed by the BIN logo path, with the same clear-then-load and stale-result guard as the
        // scheme logo.
        var yol = BinSonuc?.LogoUrl;
        if (_sonBankaLogoYolu == yol) return;
        _sonBankaLogoYolu = yol;
        BankaLogo = null;
        if (string.IsNullOrWhiteSpace(yol)) return;
        _ = BankaLogoAtaAsync(yol);
    }

    async Task BankaLogoAtaAsync(string yol)
    {
        var kaynak = await _logolar.BankaLogosuAsync(yol);
        if (_sonBankaLogoYolu == yol) BankaLogo = kaynak;
    }

    string? _sonAcquirerLogoYolu;
    void AcquirerLogosuTazele()
    {
        // Keyed by the effective bank's logo path; called from OzetDegisti, so changing Taksit,
        // BIN or the bank list switches the logo when the effective bank changes.
        var yol = EfektifAcquirer?.LogoUrl;
        if (_sonAcquirerLogoYolu == yol) return;
        _sonAcquirerLogoYolu = yol;
        AcquirerLogo = null;
        if (string.IsNullOrWhiteSpace(yol)) return;
        _ = AcquirerLogoAtaAsync(yol);
    }

    async Task AcquirerLogoAtaAsync(string yol)
    {
        var kaynak = await _logolar.BankaLogosuAsync(yol);
        if (_sonAcquirerLogoYolu == yol) AcquirerLogo = kaynak;
    }

    void OzetDegisti()
    {
        // Refreshes the bank logo first, then the summary texts, all of which are getters
        // recomputed on read.
        AcquirerLogosuTazele();
        OnPropertyChanged(nameof(TutarGecerli));
        OnPropertyChanged(nameof(KartBilgisiTamam));
        OnPropertyChanged(nameof(OzetCariText));
        OnPropertyChanged(nameof(OzetTutarText));
        OnPropertyChanged(nameof(OzetTaksitText));
        OnPropertyChanged(nameof(OzetBankaText));
        OnPropertyChanged(nameof(OzetAcquirerText));
        OnPropertyChanged(nameof(OzetCekilecekText));
        OnPropertyChanged(nameof(OzetKomisyonNotu));
        OnPropertyChanged(nameof(OzetAylikText));
    }
    /// <summary>
    /// True only when no account is chosen, no search is running, the list is empty and a real
    /// answer has arrived.
    /// </summary>
    public bool CariBulunamadi => !CariSecildi && !CariYukleniyor && CariOnerileri.Count == 0 && CariAramaYapildi;
    public string CariBulunamadiMetni => "\"" + CariAramaMetni.Trim() + "\" için eşleşen cari bulunamadı.";
    public string CariSecimDetay
    {
        get
        {
            // Group records show title and code (just code when the title is blank); others show
            // code plus their sub-info when present.
            var o = _seciliCari;
            if (o is null) return string.Empty;
            if (o.GrMu) return !string.IsNullOrWhiteSpace(o.Unvan) ? o.Unvan + " · " + o.CariKod : o.CariKod;
            return !o.OneriAltBilgiVar ? o.CariKod : o.CariKod + " · " + o.OneriAltBilgi;
        }
    }

    void CariDurumGuncelle()
    {
        OnPropertyChanged(nameof(CariBulunamadi));
        OnPropertyChanged(nameof(CariBulunamadiMetni));
        OnPropertyChanged(nameof(CariSecimDetay));
        CariBakiyeTazele();
    }

    /// <summary>
    /// Both are recomputed on every read from the selected account, the selection flag and the
    /// amount text; a null row hides the whole balance line.
    /// </summary>
    decimal? CariBakiyeHam => KartGecCariBorcu.SecimBakiyesi(_seciliCari);
    KartGecBakiyeSatiri? BakiyeSatiri => KartGecCariBorcu.Satir(CariBakiyeHam, CariSecildi, Tutar);

    public bool CariBakiyeSatiriVar => BakiyeSatiri is not null;
    public string CariBakiyeEtiket => BakiyeSatiri?.Etiket ?? string.Empty;
    public string CariBakiyeTutarMetni => BakiyeSatiri?.TutarMetni ?? string.Empty;
    public BakiyeDurumu CariBakiyeDurum => BakiyeSatiri?.Durum ?? BakiyeDurumu.Sifir;
    public bool CariBakiyeDugmeVar => BakiyeSatiri?.DugmeVar ?? false;
    public bool CariBakiyeDugmeAktif => BakiyeSatiri?.DugmeAktif ?? false;
    public bool CariBakiyeIpucuVar => BakiyeSatiri?.IpucuVar ?? false;

    void CariBakiyeTazele()
    {
        // The command's CanExecute reads CariBakiyeDugmeAktif, so it must be re-queried with the
        // other balance values.
        OnPropertyChanged(nameof(CariBakiyeSatiriVar));
        OnPropertyChanged(nameof(CariBakiyeEtiket));
        OnPropertyChanged(nameof(CariBakiyeTutarMetni));
        OnPropertyChanged(nameof(CariBakiyeDurum));
        OnPropertyChanged(nameof(CariBakiyeDugmeVar));
        OnPropertyChanged(nameof(CariBakiyeDugmeAktif));
        OnPropertyChanged(nameof(CariBakiyeIpucuVar));
        CariBakiyesiniTutaraYazCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Raised after the balance was written into the amount so the view can react.
    /// </summary>
    public event EventHandler? TutarBakiyeyleDolduruldu;

    [RelayCommand(CanExecute = nameof(CariBakiyeDugmeAktif))]
    void CariBakiyesiniTutaraYaz()
    {
        // Doldur returns null when there is nothing to write; assigning Tutar runs OnTutarChanged,
        // which may reformat it.
        var metin = KartGecCariBorcu.Doldur(Tutar, CariBakiyeHam, CariSecildi);
        if (metin is null) return;
        Tutar = metin;
        TutarBakiyeyleDolduruldu?.Invoke(this, EventArgs.Empty);
    }

    public string BilgiMetni => "Kart bilgilerini girip Ödeme Al'a basın. Müşterinin telefonuna gelen SMS şifresi (OTP) için bankanın 3D sayfası açılır.";

    [RelayCommand]
    public async Task AcquirerYukleAsync(CancellationToken ct = default)
    {
        // Picks the default bank: the one with the specific Altyapi value, else the single or
        // first entry, null for an empty list. If an account is already chosen, commission is
        // reloaded since it depends on the bank ids; cancellation is silent and other errors are
        // shown.
        AcquirerYukleniyor = true;
        try
        {
            var liste = await _service.BankalariYukleAsync(false, ct);
            Bankalar = liste;
            Acquirer = liste.FirstOrDefault(b => b.Altyapi == "QNB_VPOS")
                       ?? (liste.Count == 1 ? liste[0] : liste.FirstOrDefault());
            OnPropertyChanged(nameof(TaksitSecenekler));
            if (CariSecildi) KomisyonDahilYukle();
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) { DogrulamaHatasi = "POS ayarı yüklenemedi: " + HataBildir.Mesaj(ex); }
        finally { AcquirerYukleniyor = false; }
    }

    /// <summary>
    /// Source of the running account search; each new search cancels the previous one.
    /// </summary>
    CancellationTokenSource? _cariCts;
    readonly CariAramaOnbellegi _cariOnbellek = new();

    // Basılı cari önbellekte varsa sunucuya hiç sormadan, yoksa öncesinde sorgulanmış kelimeden süzerek
    // anında göster; sunucu sonucu yetişince onu yaz.
    void OnerileriYaz(IReadOnlyList<PosCariArama> sonuc, bool sunucuCevapladi)
    {
        // One bulk replace, then CariDurumGuncelle refreshes the "not found" and balance texts.
        CariOnerileri.ReplaceAll(sonuc);
        // Önbellekten anlık gösterimde (sunucu sorgusu devam ediyor olabilir) "eşleşme yok" uyarısı
        // erken çıkmasın diye sayılmaz; yalnız gerçek sorgu cevabı bitirdiğinde.
        if (sunucuCevapladi) CariAramaYapildi = true;
        CariDurumGuncelle();
    }

    async Task CariAraAsync(string metin)
    {
        // Text shorter than 2 characters only clears the suggestions and search state. Otherwise
        // an exact cache hit is shown as a finished answer; a miss shows a preview filtered from
        // the cache, waits 180 ms so a newer keystroke can cancel it, then asks the server.
        var temiz = (metin ?? string.Empty).Trim();
        if (temiz.Length < 2)
        {
            CariOnerileri.Clear();
            CariYukleniyor = false;
            CariAramaYapildi = false;
            CariDurumGuncelle();
            return;
        }
        _cariCts?.Cancel();
        _cariCts = new CancellationTokenSource();
        var ct = _cariCts.Token;
        if (_cariOnbellek.Bul(temiz, out var basili))
        {
            CariYukleniyor = false;
            OnerileriYaz(basili, true);
            return;
        }
        var gosterim = _cariOnbellek.AraGosterim(temiz);
        if (gosterim is not null) OnerileriYaz(gosterim, false);
        CariYukleniyor = true;
        try
        {
            // ConfigureAwait(true) resumes on the captured UI context, which the bound collection
            // updates after this await need.
            await Task.Delay(180, ct).ConfigureAwait(true);
            var sonuc = await _service.CariAraAsync(temiz, 25, ct);
            // Drops the answer if an account was selected meanwhile or the text no longer matches,
            // so a late reply cannot refill the list.
            if (CariSecildi || CariAramaMetni.Trim() != temiz) { CariYukleniyor = false; return; }
            _cariOnbellek.Yaz(temiz, sonuc);
            OnerileriYaz(sonuc, true);
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) { DogrulamaHatasi = "Cari arama hatası: " + HataBildir.Mesaj(ex); }
        finally { CariYukleniyor = false; }
    }

    public void CariSec(PosCariArama oneri)
    {
        // Fields are set before the text is written under the _cariSecimYaziliyor guard; setting
        // CariSecildi afterwards runs DurumDegisti with the new code already in place.
        _cariKod = oneri.CariKod;
        _cariUnvan = oneri.Unvan;
        _srmrkKodu = oneri.SrmrkKodu;
        _seciliCari = oneri;
        _cariSecimYaziliyor = true;
        CariAramaMetni = oneri.AlanMetni;
        _cariSecimYaziliyor = false;
        CariSecildi = true;
        OnPropertyChanged(nameof(CariSecimDetay));
        CariBakiyeTazele();
        CariOnerileri.Clear();
        CariYukleniyor = false;
        CariAramaYapildi = false;
        CariHatali = false;
        DogrulamaHatasi = null;
        KomisyonDahilCozum = null; // Cari değişince eskisi GEÇERSİZ — taksit listesi hiçbir zaman eski cariyle hesaplanmasın.
        KomisyonDahilYukle();
    }

    public void DepocuVarsayilaniUygula()
        => CariSec(new PosCariArama(
            "GR", "120.20.0001",
            "ÖRNEK DAĞITIM A.Ş.",
            "NİHAİ KK", null, null, null, null, false));

    /// <summary>
    /// Source of the running commission load; a new load cancels the previous one.
    /// </summary>
    CancellationTokenSource? _kdCts;

    // Komisyon çözümünü tek çekim ve taksit acquirer'ı için ayrı ayrı yükle.
    void KomisyonDahilYukle()
    {
        // Needs both a single-payment bank and a chosen account; the installment bank id may be
        // null and is then treated as the same bank.
        var tekCekimId = TekCekimAcquirer?.Id;
        var cari = _cariKod;
        if (tekCekimId is null || string.IsNullOrWhiteSpace(cari)) return;
        var taksitId = TaksitAcquirer?.Id;
        _kdCts?.Cancel();
        _kdCts = new CancellationTokenSource();
        _ = LoadKomisyonDahilAsync(cari, tekCekimId.Value, taksitId, _kdCts.Token);
    }

    async Task LoadKomisyonDahilAsync(string cari, int tekCekimId, int? taksitId, CancellationToken ct)
    {
        try
        {
            // The second request runs only when the installment bank differs; otherwise both
            // properties get the same solution. Results are kept only if the account is still the
            // one asked for, and on failure both are cleared so rows show the plain amount with no
            // commission.
            var tekCekimCozum = await _service.KomisyonDahilCozumAsync(cari, tekCekimId, ct);
            var cozum = taksitId is not null && taksitId != tekCekimId
                ? await _service.KomisyonDahilCozumAsync(cari, taksitId.Value, ct)
                : tekCekimCozum;
            if (_cariKod == cari)
            {
                KomisyonDahilCozum = tekCekimCozum;
                KomisyonCozumTaksit = cozum;
            }
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch
        {
            if (_cariKod == cari)
            {
                KomisyonDahilCozum = null;
                KomisyonCozumTaksit = null;
            }
        }
    }

    // ---- Kart no anlık banka sorgusu (BIN) ----
    public string KartNoHam => Core.Util.KartNo.Temiz(KartNo);

    /// <summary>
    /// Last 8-digit prefix that got an answer; it stops repeat lookups while digits 9 and beyond
    /// are typed.
    /// </summary>
    CancellationTokenSource? _binCts;
    string? _sonBinAnahtar;

    async Task BinSorgulaAsync(string kartNo)
    {
        // Only the first 8 digits are sent. Fewer than 8 cancels any pending lookup and resets the
        // BIN result and installments to 1; the same prefix with an existing result is skipped.
        // The 300 ms wait lets further typing cancel the request, and a failed request resets like
        // short input.
        var önEk = Core.Util.KartNo.Temiz(kartNo);
        if (önEk.Length > 8) önEk = önEk.Substring(0, 8);

        _binCts?.Cancel();
        if (önEk.Length < 8)
        {
            _sonBinAnahtar = null;
            BinSonuc = null;
            Taksit = 1;
            return;
        }
        if (_sonBinAnahtar == önEk && BinSonuc is not null) return;

        _binCts = new CancellationTokenSource();
        var ct = _binCts.Token;
        try
        {
            await Task.Delay(300, ct);
            var sonuc = await _service.BinSorgulaAsync(önEk, ct);
            _sonBinAnahtar = önEk;
            BinSonuc = sonuc;
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch
        {
            _sonBinAnahtar = null;
            BinSonuc = null;
            Taksit = 1;
        }
    }

    // ---- SKT (YYYYAA) ----
    public string SktHam => KartSkt.Rakamlar(Skt);

    /// <summary>
    /// Turned on and off by SktRedVurgusuOynat to flash the expiry field border.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(SktKenarVurgu))]
    public partial bool SktRedVurgu { get; set; }

    public bool SktKenarVurgu => SktHatali || SktRedVurgu;

    /// <summary>
    /// Entry point for the view to flash the field when it rejects input itself.
    /// </summary>
    public void SktReddiniBildir() => SktRedVurgusuOynat();

    /// <summary>
    /// Incremented by each flash run; an older run sees the change and stops.
    /// </summary>
    int _sktRedNobet;

    async void SktRedVurgusuOynat()
    {
        // Flashes twice, 140 ms on then 110 ms off; after every delay the run checks the counter
        // and quits if a newer run started, so only one run drives the flag.
        var nobet = ++_sktRedNobet;
        for (var i = 0; i < 2; i++)
        {
            SktRedVurgu = true;
            await Task.Delay(140);
            if (nobet != _sktRedNobet) return;
            SktRedVurgu = false;
            await Task.Delay(110);
            if (nobet != _sktRedNobet) return;
        }
    }

    // ---- Taksit ----
    void RebuildTaksitler()
    {
        // Leaves the list empty when installments are not possible. Otherwise one row per count
        // from 1 to MaxTaksit, using the single-payment solution for row 1 and the same gross rule
        // as Cekilecek, with the clamped current count marked as selected.
        TaksitSatirlari.Clear();
        OnPropertyChanged(nameof(TaksitAcik));
        if (!TaksitYapilabilir || MaxTaksit <= 1) return;

        var tutarVal = ParseTutar(Tutar);
        decimal? tutar = tutarVal.HasValue && tutarVal.Value > 0 ? tutarVal.Value : null;
        var secili = Math.Clamp(Taksit, 1, MaxTaksit);
        for (int n = 1; n <= MaxTaksit; n++)
        {
            var cozum = n == 1 ? KomisyonDahilCozum : KomisyonCozumTaksit;
            var d = cozum?.Durum(n);
            var komisyonDahil = d?.KomisyonDahil ?? false;
            decimal oran = d is not null ? d.Oran : 0;   // tutar verilmemiş olsa bile durum bilgisi hazır
            decimal? cekilen = tutar is null ? null
                : (komisyonDahil ? (tutar.Value * (1 + oran / 100m)) : tutar.Value);
            TaksitSatirlari.Add(new TaksitSatiriVM(n, cekilen, komisyonDahil, oran, n == secili));
        }
    }

    public void TaksitSec(int n)
    {
        // The clamped value is what the rows are compared against, so an out-of-range request
        // selects the nearest allowed row; setting Taksit also refreshes the summary.
        Taksit = Math.Clamp(n, 1, Math.Max(1, MaxTaksit));
        foreach (var s in TaksitSatirlari) s.Secili = s.N == Taksit;
    }

    [RelayCommand]
    async Task BaslatAsync()
    {
        // Checks the bank first, then sets every field flag at once so all bad fields are
        // highlighted together, then the upper limit.
        var acquirer = EfektifAcquirer;
        if (acquirer is null)
        {
            DogrulamaHatasi = "POS ayarı yüklenmedi. Tekrar deneyin.";
            return;
        }
        var tutar = ParseTutar(Tutar);
        CariHatali = !CariSecildi || string.IsNullOrWhiteSpace(_cariKod);
        TutarHatali = tutar is not > 0m;
        KartNoHatali = !Core.Util.KartNo.LuhnGecerli(KartNo);
        SktHatali = !KartSkt.Gecerli(Skt);
        CvvHatali = Cvv.Length is < 3 or > 4;
        if (CariHatali || TutarHatali || KartNoHatali || SktHatali || CvvHatali)
        {
            DogrulamaHatasi = EksikAlanMesaji;
            return;
        }
        // 1,000,000 itself passes; anything above it is refused before any request.
        if (tutar > 1_000_000m)
        {
            DogrulamaHatasi = "Tutar 1.000.000'dan büyük olamaz.";
            return;
        }

        // Users who cannot see the toggle always get 3D, whatever Uc3dKullan holds.
        var uc3d = Uc3dKullan || !Non3dGorunur;
        IsLoading = true;
        DogrulamaHatasi = null;
        IslemDurumMetni = uc3d ? "3D oturumu açılıyor…" : "Tahsilat bankaya gönderiliyor…";
        try
        {
            var taksit = Math.Clamp(Taksit, 1, Math.Max(1, MaxTaksit));
            var yanit = await _service.OdemeBaslat3dAsync(
                acquirer.Id,
                _cariKod.Trim(),
                string.IsNullOrWhiteSpace(_cariUnvan) ? null : _cariUnvan.Trim(),
                _auth.CurrentUser?.Plasiyer,
                tutar!.Value,
                taksit,
                KartNoHam,
                SktHam,
                Cvv,
                string.IsNullOrWhiteSpace(_srmrkKodu) ? null : _srmrkKodu,
                string.IsNullOrWhiteSpace(KartSahibi) ? null : KartSahibi.Trim(),
                uc3d);
            // A direct charge is followed up by status polling; a 3D reply is published in
            // Hazir3dOturum for the view to open the bank page.
            if (yanit.Non3d)
            {
                await Non3dSonucIsleAsync(yanit.OrderId);
                return;
            }
            Hazir3dOturum = yanit;
        }
        catch (TaskCanceledException)
        {
            // Caught before the general handlers, for both modes: the outcome is unknown, so the
            // text warns against charging again.
            DogrulamaHatasi = "Banka zamanında yanıt vermedi. TEKRAR DENEMEYİN — işlemin geçip geçmediğini “Geçilen Kartlar” sekmesinden kontrol edin.";
        }
        catch (Exception ex) when (!uc3d)
        {
            // Direct-charge failures get a title and detail from PosHataMesaji.
            var (baslik, detay) = PosHataMesaji.Non3dHatasi(ex);
            DogrulamaHatasi = baslik + ": " + detay;
        }
        catch (Exception ex)
        {
            DogrulamaHatasi = "Tahsilat başlatılamadı: " + AgAciklamasiEkle(ex);
        }
        finally
        {
            IsLoading = false;
            IslemDurumMetni = null;
        }
    }

    string AgAciklamasiEkle(Exception ex)
    {
        // The local-network note is appended only when the error carries no API code and the local
        // route is active, i.e. the request itself never reached the server.
        var mesaj = HataBildir.Mesaj(ex);
        if (ApiHata.Kod(ex).HasValue || !_rota.YerelAktif) return mesaj;
        return mesaj + " — Bu bilgisayar sunucuya YEREL AĞDAN bağlı, ancak tahsilat isteği (banka dönüşü için) her zaman internet üzerinden gider. Ekranın geri kalanı çalışsa da bu bilgisayarın internet bağlantısı sunucuya ulaşamıyor.";
    }

    async Task Non3dSonucIsleAsync(string orderId)
    {
        // Polls up to 5 times, 1 second apart, stopping at the first final status; a query error
        // is kept only if no later query succeeded. Success sets TamamlananOrderId; no answer,
        // TIMEOUT and a still-pending status each warn not to retry and give the order number.
        IslemDurumMetni = "Tahsilat sonucu sorgulanıyor…";
        PosOdemeDurumSorgu? son = null;
        string? sorguHatasi = null;
        for (var i = 0; i < 5; i++)
        {
            try
            {
                son = await _service.OdemeDurumSorgulaAsync(orderId);
                sorguHatasi = null;
                if (Kesinlesti(son.Durum)) break;
            }
            catch (Exception ex)
            {
                sorguHatasi = HataBildir.Mesaj(ex);
            }
            await Task.Delay(1000);
        }

        if (son is not null && son.Durum == "BASARILI")
        {
            TamamlananOrderId = orderId;
            return;
        }

        if (son is null)
            DogrulamaHatasi = $"Çekim yapıldı ancak sonucu sorgulanamadı: {sorguHatasi ?? "bilinmeyen hata"}. "
                + $"TEKRAR DENEMEYİN; “Geçilen Kartlar” sekmesinden doğrulayın. Sipariş No: {orderId}";
        else if (son.Durum == "TIMEOUT")
            DogrulamaHatasi = "Banka cevabı belirsiz — PARA ÇEKİLMİŞ OLABİLİR. TEKRAR DENEMEYİN; işlemi “Geçilen Kartlar” sekmesinden doğrulayın. Sipariş No: " + orderId;
        else if (Kesinlesti(son.Durum))
            DogrulamaHatasi = PosDurum.Etiket(son.Durum) + ": " + son.Mesaj;
        else
            DogrulamaHatasi = "Tahsilat sonucu henüz kesinleşmedi. TEKRAR DENEMEYİN; işlemi “Geçilen Kartlar” sekmesinden doğrulayın. Sipariş No: " + orderId;
    }

    public void Sifirla()
    {
        // Clearing CariAramaMetni runs its hook, which also drops the selected account and runs a
        // search that, for empty text, only clears suggestions. Logo keys are reset so the next
        // card reloads its logos even if unchanged.
        Uc3dKullan = true;
        CariAramaMetni = string.Empty;
        CariSecildi = false;
        _cariKod = string.Empty;
        _cariUnvan = string.Empty;
        _srmrkKodu = null;
        CariAramaYapildi = false;
        CariOnerileri.Clear();
        Tutar = string.Empty;
        KartSahibi = string.Empty;
        _tutarSonGosterim = string.Empty;
        KartNo = string.Empty;
        Skt = string.Empty;
        Cvv = string.Empty;
        Taksit = 1;
        BinSonuc = null;
        KartNoLuhnGecerli = null;
        _sonBankaLogoYolu = null;
        _sonSemaAnahtar = null;
        BankaLogo = null;
        SemaLogo = null;
        KomisyonDahilCozum = null;
        DogrulamaHatasi = null;
        CariHatali = TutarHatali = KartNoHatali = SktHatali = CvvHatali = false;
    }

    static decimal? ParseTutar(string s) => TutarGirdi.Ayristir(s);

    /// <summary>
    /// Any status other than the three pending ones counts as final, including TIMEOUT and unknown
    /// strings.
    /// </summary>
    internal static bool Kesinlesti(string durum) => durum is not ("HAZIRLANDI" or "BEKLIYOR_3D" or "ISTENDI");

    partial void OnAcquirerChanged(Core.Models.PosBanka? value)
    {
        // A new default bank can change MaxTaksit and the effective bank, so rows and form state
        // are rebuilt.
        OnPropertyChanged(nameof(MaxTaksit));
        OnPropertyChanged(nameof(TaksitSecenekler));
        OnPropertyChanged(nameof(TaksitAcik));
        RebuildTaksitler();
        DurumDegisti();
    }

    partial void OnBankalarChanged(IReadOnlyList<Core.Models.PosBanka> value)
    {
        OnPropertyChanged(nameof(MaxTaksit));
        OnPropertyChanged(nameof(TaksitSecenekler));
        OnPropertyChanged(nameof(TaksitAcik));
        RebuildTaksitler();
        DurumDegisti();
    }

    partial void OnCariAramaMetniChanged(string value)
    {
        // Hand-typed text drops the whole selection, its commission and any error, then starts a
        // new search.
        if (_cariSecimYaziliyor) return;
        CariSecildi = false;
        _cariKod = string.Empty;
        _cariUnvan = string.Empty;
        _srmrkKodu = null;
        _seciliCari = null;
        KomisyonDahilCozum = null;
        CariHatali = false;
        DogrulamaHatasi = null;
        CariAramaYapildi = false;
        _ = CariAraAsync(value);
    }

    partial void OnCariYukleniyorChanged(bool value) => CariDurumGuncelle();

    partial void OnCariSecildiChanged(bool value)
    {
        DurumDegisti();
        CariDurumGuncelle();
    }

    partial void OnCariAramaYapildiChanged(bool value) => CariDurumGuncelle();

    partial void OnTutarChanged(string value)
    {
        // Formatting is told whether the text got shorter than the last formatted value; when the
        // result differs it is written back and the nested call does the rest. Rows are rebuilt
        // since each gross amount depends on the amount.
        var gosterim = TutarGirdi.Yaz(value, value.Length < _tutarSonGosterim.Length, 9);
        _tutarSonGosterim = gosterim;
        if (gosterim != value)
        {
            Tutar = gosterim;
            return;
        }
        TutarHatali = false;
        DogrulamaHatasi = null;
        RebuildTaksitler();
        DurumDegisti();
        CariBakiyeTazele();
    }

    partial void OnKartSahibiChanged(string value)
    {
        // Names longer than 60 characters are cut and written back, and the nested call clears the
        // error.
        if (value.Length > 60)
        {
            KartSahibi = value.Substring(0, 60);
            return;
        }
        DogrulamaHatasi = null;
    }

    partial void OnKartNoChanged(string value)
    {
        // After formatting, the Luhn state stays null until the number reaches the length from
        // KartNo.TamUzunluk, so the warning does not appear mid-typing; the BIN lookup then runs
        // on the digits only.
        var bicimli = Core.Util.KartNo.Bicimle(value);
        if (bicimli != value)
        {
            KartNo = bicimli;
            return;
        }
        var ham = Core.Util.KartNo.Temiz(bicimli);
        bool? luhn = null;
        if (Core.Util.KartNo.LuhnGecerli(ham)) luhn = true;
        else if (ham.Length >= Core.Util.KartNo.TamUzunluk(ham)) luhn = false;
        KartNoLuhnGecerli = luhn;
        KartNoHatali = false;
        DogrulamaHatasi = null;
        OnPropertyChanged(nameof(KartNoHam));
        OnPropertyChanged(nameof(KartSema));
        OnPropertyChanged(nameof(KartNoGecersizUyari));
        OnPropertyChanged(nameof(BinBilgi));
        SemaLogosuTazele();
        DurumDegisti();
        _ = BinSorgulaAsync(ham);
    }

    partial void OnSktChanged(string value)
    {
        // Suz filters the input and reports whether something was rejected; the flash plays on
        // either path, and the rest runs only once the formatted text is stable.
        var suzulen = KartSkt.Suz(value);
        var bicimli = KartSkt.Bicimle(suzulen.Deger, false);
        if (bicimli != value)
        {
            Skt = bicimli;
            if (suzulen.Reddedilen) SktRedVurgusuOynat();
            return;
        }
        if (suzulen.Reddedilen) SktRedVurgusuOynat();
        SktHatali = false;
        DogrulamaHatasi = null;
        OnPropertyChanged(nameof(SktHam));
        DurumDegisti();
    }

    partial void OnCvvChanged(string value)
    {
        // Keeps digits only, at most 4, e.g. "12a345" becomes "1234" and is written back.
        var rakamlar = new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
        if (rakamlar.Length > 4) rakamlar = rakamlar.Substring(0, 4);
        if (rakamlar != value)
        {
            Cvv = rakamlar;
            return;
        }
        CvvHatali = false;
        DogrulamaHatasi = null;
        DurumDegisti();
    }

    partial void OnTaksitChanged(int value) => OzetDegisti();

    partial void OnBinSonucChanged(PosBinSonuc? value)
    {
        // Clamps first because the new result may lower MaxTaksit, e.g. 6 chosen then an
        // unrecognized card gives 1. Commission is reloaded because the installment bank may have
        // changed.
        Taksit = Math.Clamp(Taksit, 1, Math.Max(1, MaxTaksit));
        OnPropertyChanged(nameof(TaksitYapilabilir));
        OnPropertyChanged(nameof(MaxTaksit));
        OnPropertyChanged(nameof(TaksitSecenekler));
        OnPropertyChanged(nameof(TaksitAcik));
        OnPropertyChanged(nameof(BinTanindi));
        OnPropertyChanged(nameof(BinBilgi));
        OnPropertyChanged(nameof(KartSema));
        BankaLogosuTazele();
        SemaLogosuTazele();
        RebuildTaksitler();
        DurumDegisti();
        if (CariSecildi) KomisyonDahilYukle();
    }

    partial void OnKomisyonDahilCozumChanged(PosKomisyonDahilCozum? value)
    {
        // A cleared single-payment solution also clears the installment one, so no row uses rates
        // from a previous account.
        if (value is null) KomisyonCozumTaksit = null;
        RebuildTaksitler();
        OzetDegisti();
    }

    partial void OnKomisyonCozumTaksitChanged(PosKomisyonDahilCozum? value)
    {
        RebuildTaksitler();
        OzetDegisti();
    }

    partial void OnUc3dKullanChanged(bool value)
    {
        OnPropertyChanged(nameof(Non3dUyariGorunur));
        OnPropertyChanged(nameof(Uc3dAciklama));
    }

    /// <summary>
    /// HataVar is a getter over DogrulamaHatasi, so it needs its own notice.
    /// </summary>
    partial void OnDogrulamaHatasiChanged(string? value) => OnPropertyChanged(nameof(HataVar));

    partial void OnCariHataliChanged(bool value) => DurumDegisti();

    partial void OnTutarHataliChanged(bool value) => DurumDegisti();

    /// <summary>
    /// The border highlight combines this flag with the flash flag.
    /// </summary>
    partial void OnSktHataliChanged(bool value) => OnPropertyChanged(nameof(SktKenarVurgu));

    partial void OnBankaLogoChanged(ImageSource? value) => LogoDegisti();

    partial void OnSemaLogoChanged(ImageSource? value) => LogoDegisti();
}
