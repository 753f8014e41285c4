/*
 * Runs a form for opening a new account, held as one immutable CariAcmaDurum value that is
 * replaced on every change and checked by the rules in CariAcmaKurallari. Property setters clean
 * the input first, and most then pass through AlanYaz so the rules can react to the edited field.
 * A change of VKN clears auto-filled fields, cancels any queries still running and starts two
 * lookups side by side; each lookup drops a reply whose VKN no longer matches. Incoming provinces,
 * salesperson codes and existing accounts may trigger an auto-fill, which can change the plate and
 * reload the tax office list. Saving posts a request built from the state, and every state change
 * raises a blanket property notification.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Api.Client.Kurallar;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Cari açma ekranının Windows karşılığı — formun tamamı bu sınıfta.
/// Kurallar katmanda yaşar (CariAcmaKurallari); burası durumu tutar, sorguları yönetir ve sonucu gösterir.
/// </summary>
public sealed partial class CariAcmaViewModel : ObservableObject
{
    private readonly ILorrelinApi _api;
    private readonly ILorrelinYazmaApi _yazmaApi;

    /// <summary>
    /// Kaydet isteğinin kimliği — sayfa başına bir kez üretilir ve isteğe eklenir.
    /// </summary>
    private readonly string _istekKimligi = Guid.NewGuid().ToString();

    /// <summary>
    /// Oturumdaki plasiyer kodları — tek kod veya virgüllü liste; boş liste "temsilci
    /// daraltması uygulanmaz" demektir.
    /// </summary>
    private readonly List<string> _kendiKodlari;

    /// <summary>
    /// Each source is replaced whenever queries start, and is cancelled on a new VKN, on a retry or
    /// on page close, so a late reply from an earlier search stops early.
    /// </summary>
    private CancellationTokenSource? _vknCts;
    private CancellationTokenSource? _mukellefCts;
    private CancellationTokenSource? _daireCts;
    /// <summary>
    /// Plate whose tax office list currently fills VergiDaireleri; VergiDaireleriYukleAsync uses it
    /// to skip a repeat download.
    /// </summary>
    private string? _daireleriPlaka;

    public CariAcmaViewModel(ILorrelinApi api, ILorrelinYazmaApi yazmaApi,
                             Core.Abstractions.IAuthService auth)
    {
        _api = api;
        _yazmaApi = yazmaApi;

        var oturum = auth.CurrentUser;
        // A null user or a null Plasiyer gives an empty list; for example "P1, P2," becomes
        // ["P1","P2"], with blanks trimmed and empty entries dropped.
        _kendiKodlari = (oturum?.Plasiyer ?? "")
            .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .ToList();
        // A missing session counts as a non-manager.
        var yonetici = oturum?.IsYonetici ?? false;

        // Managers, and users without their own codes, pick from the list; anyone else is limited
        // to their own codes, so a non-manager with only "P1" gets options ["P1"] and no list
        // choice.
        Durum = new CariAcmaDurum
        {
            TemsilciKodu = CariAcmaKurallari.BaslangicTemsilcisi(yonetici, _kendiKodlari),
            TemsilciListedenSecilir = yonetici || _kendiKodlari.Count == 0,
            // Yöneticinin seçenekleri plasiyer listesi çekilene dek boş kalır.
            TemsilciSecenekleri = yonetici ? [] : _kendiKodlari,
        };
    }

    /// <summary>
    /// Tek doğru durum. Her değişiklikten sonra Durum yeniden atanır — kurallar saf, yan etkisiz.
    /// </summary>
    private CariAcmaDurum _durum = new();

    public CariAcmaDurum Durum
    {
        get => _durum;
        // Every assignment notifies all properties, so derived display properties such as
        // EngelMetni refresh without notifying each one.
        private set { _durum = value; TumunuBildir(); }
    }

    [ObservableProperty] private bool _illerYukleniyor;
    [ObservableProperty] private string? _illerHatasi;
    [ObservableProperty] private bool _plasiyerlerYukleniyor;
    [ObservableProperty] private string? _plasiyerlerHatasi;
    [ObservableProperty] private bool _dairelerYukleniyor;
    [ObservableProperty] private bool _kaydediliyor;
    [ObservableProperty] private string? _hataMesaji;
    [ObservableProperty] private CariAcYanitDto? _sonuc;

    /// <summary>
    /// These collections feed the view; the loaders copy their contents into Durum as arrays so the
    /// rules can see the same data.
    /// </summary>
    public BulkObservableCollection<IlDto> Iller { get; } = new();
    public BulkObservableCollection<string> Plasiyerler { get; } = new();
    public BulkObservableCollection<VergiDairesiDto> VergiDaireleri { get; } = new();
    public BulkObservableCollection<VknMevcutCariDto> MevcutCariler { get; } = new();

    // --- Form alanları (View bunları bağlar) -------------------------------

    public string Vkn
    {
        get => Durum.Vkn;
        // Cleaning, truncation and starting the lookups all happen in VknDegisti.
        set => VknDegisti(value);
    }

    /// <summary>
    /// Comparison is exact and ordinal; setters return early on an unchanged value, so re-entering
    /// the same text never reaches AlanDegisti.
    /// </summary>
    private static bool Ayni(string? yeni, string? mevcut) => string.Equals(yeni, mevcut, StringComparison.Ordinal);

    public string Unvan
    {
        get => Durum.Unvan;
        set
        {
            // The value is compared only after uppercasing, so typing the lowercase form of the
            // current text counts as no change.
            var buyuk = CariAcmaKurallari.BuyukHarf(value);
            if (Ayni(buyuk, Durum.Unvan)) return;
            AlanYaz(CariFormAlani.Unvan, d => d with { Unvan = buyuk });
        }
    }

    public string Ilce
    {
        get => Durum.Ilce;
        set
        {
            var buyuk = CariAcmaKurallari.BuyukHarf(value);
            if (Ayni(buyuk, Durum.Ilce)) return;
            AlanYaz(CariFormAlani.Ilce, d => d with { Ilce = buyuk });
        }
    }

    public string Adres
    {
        get => Durum.Adres;
        set
        {
            var buyuk = CariAcmaKurallari.BuyukHarf(value);
            if (Ayni(buyuk, Durum.Adres)) return;
            AlanYaz(CariFormAlani.Adres, d => d with { Adres = buyuk });
        }
    }

    public string PostaKodu
    {
        get => Durum.PostaKodu;
        set
        {
            // Only ASCII digits are kept, at most five; for example "34 100-a7" becomes "34100".
            var temiz = new string(value.Where(char.IsAsciiDigit).Take(5).ToArray());
            if (Ayni(temiz, Durum.PostaKodu)) return;
            AlanYaz(CariFormAlani.PostaKodu, d => d with { PostaKodu = temiz });
        }
    }

    public string VdaireAdi
    {
        get => Durum.VdaireAdi;
        set
        {
            var buyuk = CariAcmaKurallari.BuyukHarf(value);
            if (Ayni(buyuk, Durum.VdaireAdi)) return;
            // If the tax office code was auto-filled, typing a name by hand drops that code and
            // its auto-fill mark, so an old code cannot travel with a different name.
            AlanYaz(CariFormAlani.VdaireAdi, d =>
                d.OtomatikDolanAlanlar.Contains(CariFormAlani.VdaireKodu)
                    ? d with
                    {
                        VdaireAdi = buyuk,
                        VdaireKodu = null,
                        OtomatikDolanAlanlar = new HashSet<CariFormAlani>(
                            d.OtomatikDolanAlanlar.Where(a => a != CariFormAlani.VdaireKodu)),
                    }
                    : d with { VdaireAdi = buyuk });
        }
    }

    public string Telefon
    {
        get => Durum.Telefon;
        // Telefon, Email and VadeGunu write Durum directly, without the equality check or
        // AlanDegisti, so every set reassigns the state and notifies all properties.
        set => Durum = Durum with { Telefon = Core.Util.TelefonNo.Normalize(value) };
    }

    public string Email
    {
        get => Durum.Email;
        set => Durum = Durum with { Email = value.Trim() };
    }

    public string VadeGunu
    {
        get => Durum.VadeGunu;
        // Keeps at most three ASCII digits; for example "12a34" becomes "123".
        set => Durum = Durum with { VadeGunu = new string(value.Where(char.IsAsciiDigit).Take(3).ToArray()) };
    }

    public bool VadeliMi
    {
        get => Durum.Grup == CariAcmaGrubu.Vadeli;
        // Switching to Pesin empties the payment term; switching to Vadeli keeps whatever term is
        // current.
        set => Durum = Durum with
        {
            Grup = value ? CariAcmaGrubu.Vadeli : CariAcmaGrubu.Pesin,
            VadeGunu = value ? Durum.VadeGunu : string.Empty,
        };
    }

    public string TemsilciKodu
    {
        get => Durum.TemsilciKodu;
        set
        {
            // Seçilebilirlik kararı kuralda; seçilemeyen değer yok sayılır.
            var secilen = CariAcmaKurallari.SecilebilirTemsilci(Durum, value);
            if (secilen == null) return;
            AlanYaz(CariFormAlani.Temsilci, d => d with { TemsilciKodu = secilen });
        }
    }

    // --- Gösterim ------------------------------------------------------------

    public bool VknHatali => Durum.VknHatali;

    /// <summary>
    /// Gösterge rozetinin metni (hata değil); boşsa rozet gösterilmez (<see cref="VknGostergeVar"/>).
    /// </summary>
    public string VknGostergeMetni => Durum.VknGostergeMetni;

    /// <summary>
    /// A null or empty text gives false, which hides the badge.
    /// </summary>
    public bool VknGostergeVar => VknGostergeMetni is { Length: > 0 };
    public bool VknYukleniyor => Durum.VknGostergesi == VknGostergeDurumu.Yukleniyor;
    public bool VknYenidenDeneGoster => Durum.VknGostergesi == VknGostergeDurumu.Hata;

    public string IlAdi => Durum.IlAdi;

    public string OtomatikDoldurmaNotu => Durum.OtomatikDoldurmaNotu;

    public bool OtomatikNotVar => OtomatikDoldurmaNotu is { Length: > 0 };
    /// <summary>
    /// Reads the bound collection rather than Durum, which VknDegisti and VknSorgusuAsync keep in
    /// step.
    /// </summary>
    public bool MevcutCariVar => MevcutCariler.Count > 0;
    public bool TemsilciListedenSecilir => Durum.TemsilciListedenSecilir;

    public IReadOnlyList<string> TemsilciSecenekleri => Durum.TemsilciSecenekleri;

    public bool SahisVknUyarisi => Durum.SahisVknCakismasi;

    public string PostaKoduIpucu => Durum.PostaKoduIpucu;

    /// <summary>
    /// Also false once Sonuc is set, so a form that saved successfully cannot be sent a second
    /// time.
    /// </summary>
    public bool Kaydedilebilir =>
        Durum.Eksikler.Count == 0 && Durum.KaydetEngeli == null && !Kaydediliyor && Sonuc == null;

    /// <summary>
    /// Kaydetme engeli ya da eksiklerin listesi; ikisi de yoksa boş dize
    /// (gösterge <see cref="EngelVar"/>).
    /// </summary>
    public string EngelMetni
    {
        get
        {
            // A blocking reason wins over the missing-field list; for two missing fields the text
            // is their two messages joined by " · ".
            if (Durum.KaydetEngeli is { } engel) return engel;
            var eksikler = Durum.Eksikler;
            return eksikler.Count == 0
                ? string.Empty
                : string.Join(" · ", eksikler.Select(CariAcmaKurallari.Mesaj));
        }
    }

    public bool EngelVar => EngelMetni.Length > 0;

    /// <summary>
    /// Sunucu uyarıları, her biri ayrı satırda madde imiyle.
    /// </summary>
    public string UyariMetni
    {
        get
        {
            var liste = Sonuc?.Uyarilar;
            if (liste is not { Count: > 0 }) return "";
            const string bullet = "\n• ";
            // Prepending an empty item gives the first warning a bullet too; Trim then removes the
            // leading newline, so ["a","b"] becomes "• a\n• b".
            return string.Join(bullet, liste.Prepend("")).Trim();
        }
    }

    public bool UyariVar => UyariMetni.Length > 0;

    // --- Yaşam döngüsü ------------------------------------------------------

    /// <summary>
    /// Sayfa açılışı — önce iller; temsilci listeden seçiliyorsa ardından plasiyerler.
    /// </summary>
    public async Task BaslatAsync(CancellationToken ct = default)
    {
        // The steps run one after another; salesperson codes load only when the representative is
        // chosen from a list.
        await IlleriYukleAsync(ct);
        if (Durum.TemsilciListedenSecilir)
            await PlasiyerleriYukleAsync(ct);
    }

    /// <summary>
    /// İlleri ve cari açmanın açık olup olmadığını yükler.
    /// </summary>
    public async Task IlleriYukleAsync(CancellationToken ct = default)
    {
        IllerYukleniyor = true;
        IllerHatasi = null;
        try
        {
            // ConfigureAwait(true) resumes on the captured context, so the collections and bound
            // properties are updated on the UI thread.
            var yanit = await _api.GetCariIllerAsync(ct).ConfigureAwait(true);
            Iller.ReplaceAll(yanit.Iller ?? []);
            Durum = Durum with
            {
                Iller = Iller.ToArray(),
                AcmaAcik = yanit.AcmaAcik ?? true,
            };
            // Auto-fill is tried after each data source arrives, because the rules may need
            // provinces, salesperson codes or existing accounts before they pick a source.
            OtomatikDoldurmayiDene();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            IllerHatasi = HataBildir.Mesaj(ex);
        }
        finally
        {
            IllerYukleniyor = false;
            // Notifies in every outcome, since both the flags and Durum may have changed.
            TumunuBildir();
        }
    }

    /// <summary>
    /// Plasiyer listesini yükler ve temsilci ön seçimini uygular.
    /// </summary>
    public async Task PlasiyerleriYukleAsync(CancellationToken ct = default)
    {
        PlasiyerlerYukleniyor = true;
        PlasiyerlerHatasi = null;
        try
        {
            // Pre-selection gets the current code, whether list choice is allowed, the user's own
            // codes and the fetched list.
            var kodlar = await _api.GetCariPlasiyerlerAsync(ct).ConfigureAwait(true);
            Plasiyerler.ReplaceAll(kodlar);
            Durum = Durum with
            {
                PlasiyerListesi = kodlar.ToArray(),
                TemsilciKodu = CariAcmaKurallari.TemsilciOnSecimi(
                    Durum.TemsilciKodu, Durum.TemsilciListedenSecilir, _kendiKodlari, kodlar),
            };
            OtomatikDoldurmayiDene();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            PlasiyerlerHatasi = HataBildir.Mesaj(ex);
        }
        finally
        {
            PlasiyerlerYukleniyor = false;
            TumunuBildir();
        }
    }

    // --- VKN → sorgular -------------------------------------------------------

    private void VknDegisti(string ham)
    {
        // The cleaned VKN is cut to at most 11 characters; an unchanged value returns here, so no
        // new query starts.
        var temiz = Core.Util.VergiKimlikNo.Temizle(ham);
        if (temiz.Length > 11) temiz = temiz[..11];
        if (temiz == Durum.Vkn) return;

        // VKN değişince önceki sorguların sonuçları ve otomatik doldurulan alanlar temizlenir.
        Durum = CariAcmaKurallari.OtomatikAlanlariTemizle(Durum) with
        {
            Vkn = temiz,
            VknSorguHatasi = null,
            MevcutCariler = [],
            Mukellef = null,
            MukellefDurumu = MukellefDurumu.Yok,
        };
        // The bound collection is cleared separately, since it is not part of Durum.
        MevcutCariler.Clear();
        _vknCts?.Cancel();
        _mukellefCts?.Cancel();
        // An invalid VKN leaves the reset state in place without querying.
        if (!Core.Util.VergiKimlikNo.GecerliMi(temiz)) return;
        // Started without awaiting; each query catches its own exceptions and writes its result to
        // Durum.
        _ = SorgulariBaslatAsync(temiz);
    }

    /// <summary>"Dene" düğmesi (Hata gösterge durumu) — mevcut VKN yeniden sorgulanır.</summary>
    public void SorgulariYenidenDene()
    {
        // Retries only when the current VKN is valid, after cancelling any queries still running.
        if (!Core.Util.VergiKimlikNo.GecerliMi(Durum.Vkn)) return;
        _vknCts?.Cancel();
        _mukellefCts?.Cancel();
        _ = SorgulariBaslatAsync(Durum.Vkn);
    }

    private async Task SorgulariBaslatAsync(string vkn)
    {
        _vknCts = new CancellationTokenSource();
        _mukellefCts = new CancellationTokenSource();
        // Both lookups run at the same time, each with its own token, so either can be cancelled
        // alone.
        await Task.WhenAll(VknSorgusuAsync(vkn, _vknCts.Token),
                           MukellefSorgusuAsync(vkn, _mukellefCts.Token));
    }

    private async Task VknSorgusuAsync(string vkn, CancellationToken ct)
    {
        // The loading flag is set before awaiting, so the badge shows while the request is
        // running.
        Durum = Durum with { VknSorgulaniyor = true, VknSorguHatasi = null };
        try
        {
            var yanit = await _api.GetCariVknSorguAsync(vkn, ct).ConfigureAwait(true);
            // Eski aramanın cevabı yeni aramanın listesine düşmesin.
            if (Durum.Vkn != vkn) return;
            MevcutCariler.ReplaceAll(yanit.MevcutCariler ?? []);
            Durum = Durum with
            {
                VknSorgulaniyor = false,
                MevcutCariler = MevcutCariler.ToArray(),
            };
            OtomatikDoldurmayiDene();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            // A failure for a VKN that has since changed is ignored, so it cannot show an error on
            // the new search.
            if (Durum.Vkn != vkn) return;
            Durum = Durum with { VknSorgulaniyor = false, VknSorguHatasi = HataBildir.Mesaj(ex) };
        }
        finally { TumunuBildir(); }
    }

    private async Task MukellefSorgusuAsync(string vkn, CancellationToken ct)
    {
        Durum = Durum with { MukellefDurumu = MukellefDurumu.Yukleniyor };
        try
        {
            var yanit = await _api.GetCariMukellefSorguAsync(vkn, ct).ConfigureAwait(true);
            // Same stale-reply check as the VKN lookup; a reply for an old VKN is dropped.
            if (Durum.Vkn != vkn) return;
            Durum = Durum with { MukellefDurumu = MukellefDurumu.Geldi, Mukellef = yanit };
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception)
        {
            // Mükellef sonucu yardımcı bilgidir — hata mesajı gösterilmez, yalnız durum işaretlenir.
            if (Durum.Vkn != vkn) return;
            Durum = Durum with { MukellefDurumu = MukellefDurumu.Hata };
        }
        finally { TumunuBildir(); }
    }

    /// <summary>
    /// Sayfa kapanışında çağır — geç gelen yanıtlar kapanmış ekrana yazmaya kalkmasın.
    /// </summary>
    public void SayfaKapandi()
    {
        // Cancels the VKN, taxpayer and tax office requests.
        _vknCts?.Cancel();
        _mukellefCts?.Cancel();
        _daireCts?.Cancel();
    }

    /// <summary>İl seçilince plakayla vergi daireleri yüklenir.</summary>
    public void IlSecildi(IlDto? il)
    {
        var plaka = il?.Plaka;
        // A null province, an empty plate or the same plate as before does nothing, which avoids a
        // repeat load.
        if (plaka is not { Length: > 0 } || plaka == Durum.PlakaKodu) return;
        AlanYaz(CariFormAlani.Plaka, d => d with { PlakaKodu = plaka });
        // Started without awaiting; the loader handles its own failures and drops stale replies.
        _ = VergiDaireleriYukleAsync(plaka);
    }

    /// <summary>Vergi dairesi seçilince ad+kod alanları doldurulur ve kullanıcı düzenlemesi sayılır.</summary>
    public void VergiDairesiSecildi(VergiDairesiDto? daire)
    {
        if (daire == null) return;
        // The name and code are written directly, not through AlanYaz; a blank code becomes null,
        // the auto-fill mark on the code is removed and both fields are marked as edited by the
        // user.
        Durum = Durum with
        {
            VdaireAdi = daire.Ad ?? "",
            VdaireKodu = string.IsNullOrWhiteSpace(daire.Kod) ? null : daire.Kod,
            OtomatikDolanAlanlar = new HashSet<CariFormAlani>(
                Durum.OtomatikDolanAlanlar.Where(a => a != CariFormAlani.VdaireKodu)),
            KullaniciDuzenledi = new HashSet<CariFormAlani>(Durum.KullaniciDuzenledi)
            {
                CariFormAlani.VdaireKodu,
                CariFormAlani.VdaireAdi,
            },
        };
    }

    /// <summary>
    /// Aynı plakanın listesi zaten yüklüyse yeniden indirilmez.
    /// Yanıt geldiğinde seçili plaka değişmişse sonuç forma yazılmaz.
    /// </summary>
    private async Task VergiDaireleriYukleAsync(string plaka)
    {
        // The download is skipped only when the list is non-empty and belongs to this plate, so an
        // empty or failed result is fetched again next time.
        if (VergiDaireleri.Count > 0 && _daireleriPlaka == plaka) return;
        // Cancels any earlier plate request so it cannot finish after this one.
        _daireCts?.Cancel();
        _daireCts = new CancellationTokenSource();
        DairelerYukleniyor = true;
        try
        {
            var yanit = await _api.GetCariVergiDaireleriAsync(plaka, _daireCts.Token).ConfigureAwait(true);
            // If the plate changed while waiting, the reply is dropped and _daireleriPlaka keeps
            // its old value.
            if (Durum.PlakaKodu != plaka) return;
            VergiDaireleri.ReplaceAll(yanit.Daireler ?? []);
            _daireleriPlaka = plaka;
        }
        catch (Exception ex) when (ApiHata.IptalZinciri(ex))
        {
        }
        catch
        {
            // Liste boş kalsın yeter — el girişi yoldadır, bu bilgi girişi aksatmaz.
            VergiDaireleri.Clear();
        }
        finally
        {
            DairelerYukleniyor = false;
            TumunuBildir();
        }
    }

    /// <summary>Mevcut cariler listesinden forma doldurma (dokun-doldur).</summary>
    public void MevcuttanDoldur(VknMevcutCariDto kaynak) => Doldur(kaynak, kullaniciEylemi: true);

    private void OtomatikDoldurmayiDene()
    {
        // The rules choose the auto-fill source from the current state; null means there is
        // nothing to fill.
        if (CariAcmaKurallari.OtomatikDoldurmaKaynagi(Durum) is { } kaynak)
            Doldur(kaynak, kullaniciEylemi: false);
    }

    private void Doldur(VknMevcutCariDto kaynak, bool kullaniciEylemi)
    {
        // The plate is kept before filling, so the code can tell whether the fill changed it.
        var plakaDeğişmedi = Durum.PlakaKodu;
        Durum = CariAcmaKurallari.FormuDoldur(Durum, kaynak, kullaniciEylemi);
        // Otomatik il gerçekten ayarlandıysa vergi dairesi listesi onu izlesin.
        if (Durum.PlakaKodu is { Length: > 0 } plaka && plaka != plakaDeğişmedi)
            _ = VergiDaireleriYukleAsync(plaka);
    }

    // --- Kaydet -------------------------------------------------------------

    public async Task KaydetAsync(CancellationToken ct = default)
    {
        // Returns when anything blocks saving, including a save already in progress or one already
        // finished.
        if (!Kaydedilebilir) return;
        Kaydediliyor = true;
        HataMesaji = null;
        // Notifies at once so Kaydedilebilir turns false before the request is awaited.
        TumunuBildir();
        try
        {
            // The same _istekKimligi goes with every save attempt from this instance, so repeated
            // attempts carry one id.
            var yanit = await _yazmaApi.PostCariAcAsync(CariAcmaKurallari.IstekOlustur(Durum, _istekKimligi), ct)
                .ConfigureAwait(true);
            // Setting Sonuc disables saving and fills UyariMetni through OnSonucChanged.
            Sonuc = yanit;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex) when (ApiHata.IptalZinciri(ex))
        {
            // Sunucu işlemi yine de bitirmiş olabilir — kullanıcı aynı vergi numarasıyla
            // ikinci kez açmadan önce kontrol etsin diye uyarılır.
            HataMesaji = "Sunucu zamanında yanıt vermedi. Cari AÇILMIŞ OLABİLİR — tekrar denemeden önce cari listesinden bu vergi numarasını kontrol edin.";
        }
        catch (Exception ex)
        {
            // Any other failure shows the message from HataBildir, and the form stays savable for
            // another attempt.
            HataMesaji = HataBildir.Mesaj(ex);
        }
        finally
        {
            Kaydediliyor = false;
            TumunuBildir();
        }
    }

    // --- Yardımcılar --------------------------------------------------------

    private void AlanYaz(CariFormAlani alan, Func<CariAcmaDurum, CariAcmaDurum> guncelle)
        => Durum = CariAcmaKurallari.AlanDegisti(guncelle(Durum), alan);

    /// <summary>
    /// Tüm özelliklerin (türetilmiş metinler dahil) değiştiğini bildirir.
    /// </summary>
    private void TumunuBildir()
    {
        // An empty property name signals under INotifyPropertyChanged that all properties changed;
        // Kaydedilebilir is also raised by name right after.
        OnPropertyChanged(string.Empty);
        OnPropertyChanged(nameof(Kaydedilebilir));
    }

    /// <summary>
    /// Kaydediliyor and Sonuc feed Kaydedilebilir and the warning text, so a change to either
    /// notifies everything.
    /// </summary>
    partial void OnKaydediliyorChanged(bool value) => TumunuBildir();

    partial void OnSonucChanged(CariAcYanitDto? value) => TumunuBildir();
}
