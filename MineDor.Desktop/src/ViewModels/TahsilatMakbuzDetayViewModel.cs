/*
 * Holds the state of one receipt's detail page: a detail record loaded through the injected
 * service, plus many read-only flags and labels computed from that record and the current user's
 * roles. Nothing loads until SetRouteContext or YukleAsync runs. Each load assigns Detay, and its
 * change handler rebuilds the item list and raises notifications for the derived properties, which
 * have no backing fields. The action methods snapshot Detay, set IslemYapiliyor, clear the
 * messages and call the service, and most of them then reload so the flags follow the server's
 * state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Tahsilat makbuzu detay sayfası — tek makbuzun başlığı + enstrüman listesi.
/// <see cref="YukleAsync"/> çağrılmadan form boş kalır.
/// </summary>
public sealed partial class TahsilatMakbuzDetayViewModel : ObservableObject
{
    /// <summary>
    /// Single source for the detail record, for delivery, cancel and item changes, and for the PDF
    /// bytes.
    /// </summary>
    private readonly ITahsilatMakbuzService _service;
    private readonly IAuthService _auth;

    /// <summary>
    /// Enstrumanlar starts as an empty list so bindings have a list before the first load finishes.
    /// </summary>
    public TahsilatMakbuzDetayViewModel(ITahsilatMakbuzService service, IAuthService auth)
    {
        _service = service;
        _auth = auth;
        Enstrumanlar = [];
    }

    /// <summary>
    /// Assigning this runs OnDetayChanged, which is what refreshes every property derived from it.
    /// </summary>
    [ObservableProperty]
    public partial TahsilatMakbuzDetay? Detay { get; set; }

    [ObservableProperty]
    public partial bool IsLoading { get; set; }

    [ObservableProperty]
    public partial bool IslemYapiliyor { get; set; }

    /// <summary>
    /// Kept separate from IslemYapiliyor, so a PDF download does not show the busy state of the
    /// mutating actions.
    /// </summary>
    [ObservableProperty]
    public partial bool PdfYukleniyor { get; set; }

    [ObservableProperty]
    public partial string? ErrorMessage { get; set; }

    [ObservableProperty]
    public partial string? BilgiMesaji { get; set; }

    /// <summary>Teslim isaretleme yetkisi — <c>yonetici</c>.</summary>
    public bool TeslimYetkili => _auth.CurrentUser?.IsYonetici ?? false;

    /// <summary>
    /// Set only by IptalEtAsync on success and never cleared in this class; it is independent of
    /// Iptal, which reads the loaded record.
    /// </summary>
    [ObservableProperty]
    public partial bool IptalEdildi { get; set; }

    public bool Iptal => Detay?.Iptal ?? false;
    public bool TeslimEdildi => Detay?.TeslimEdildi ?? false;

    /// <summary>
    /// Requires delivery permission, a loaded record and a record that is not cancelled.
    /// </summary>
    public bool AksiyonGoster => TeslimYetkili && Detay is not null && !Iptal;

    /// <summary>
    /// Any type other than Nakit counts as a cheque or note here.
    /// </summary>
    public bool CekSenetVar => Detay is not null && Detay.Tip != MineDor.Core.Models.TahsilatMakbuzTip.Nakit;

    /// <summary>
    /// Only Senet gets the note wording; every other type gets the cheque wording.
    /// </summary>
    public string CekSenetBaslik => Detay?.Tip == MineDor.Core.Models.TahsilatMakbuzTip.Senet ? "Senet Bilgileri" : "Cek Bilgileri";
    public string BankaEtiket => Detay?.Tip == MineDor.Core.Models.TahsilatMakbuzTip.Senet ? "Adres" : "Banka";

    public string TeslimButonMetni => TeslimEdildi ? "Teslim Isaretini Geri Al" : "Teslim Al";

    public bool MikrodaYok => Detay?.MikrodaYok ?? false;

    /// <summary>
    /// Decided by MakbuzTeslimKurali from the type, item count, delivered flag and closed flag;
    /// false while no record is loaded.
    /// </summary>
    public bool TeslimYuzeyiVar => Detay is not null && MakbuzTeslimKurali.TeslimYuzeyiVar(Detay.Tip, Detay.KalemSayisi, Detay.TeslimEdildi, Detay.Kapatildi);

    public bool TeslimRozetiGoster => TeslimYuzeyiVar && TeslimEdildi && !MikrodaYok;
    public bool TeslimButonGoster => AksiyonGoster && !MikrodaYok && TeslimYuzeyiVar;

    /// <summary>Silme yetkisi.</summary>
    public bool SilmeYetkili => _auth.CurrentUser?.IsPosRolu ?? false;

    public bool Kapatildi => Detay?.Kapatildi ?? false;

    /// <summary>
    /// A closed record is never deletable. Otherwise it is deletable when it is not delivered, or
    /// when it is delivered but MikrodaYok and the user has delivery permission. Example: not
    /// closed, delivered, MikrodaYok true, no delivery permission gives false.
    /// </summary>
    public bool Silinebilir => !Kapatildi && (!TeslimEdildi || (MikrodaYok && TeslimYetkili));

    public bool IptalButonGoster => SilmeYetkili && Detay is not null && !Iptal && Silinebilir;

    public string? SilmeEngelGerekce
    {
        get
        {
            // Null means there is nothing to explain: no record, already cancelled, or deletable.
            if (Detay is null || Iptal || Silinebilir)
            {
                return null;
            }

            // Checked first because a closed record blocks deletion whatever its other flags are.
            if (Kapatildi)
            {
                return "Bu makbuzun kasa dönemi kapatıldı; makbuz artık silinemez.";
            }

            if (MikrodaYok)
            {
                return "Teslim edilmiş bu makbuz Mikro'dan silinmiş; listeden yalnız yönetici kaldırabilir.";
            }

            // Reached only for a delivered record with MikrodaYok false, so the wording depends
            // only on whether this user may undo delivery.
            return TeslimYetkili
                ? "Teslim edilmiş makbuz silinemez. Silmek için önce \"Teslim İşaretini Geri Al\"."
                : "Teslim edilmiş makbuz silinemez. Teslim işaretini yönetici geri alabilir.";
        }
    }

    /// <summary>
    /// Users without delete permission never see the reason text, even when one exists.
    /// </summary>
    public bool SilmeEngelGerekceGoster => SilmeYetkili && SilmeEngelGerekce is not null;

    /// <summary>Gomulu daginik satir kalabaligini azaltmak icin aksiyonlari tek yerde toplar.</summary>
    public bool AksiyonBolumGoster => TeslimButonGoster || IptalButonGoster || SilmeEngelGerekceGoster;

    public string IptalButonMetni => MikrodaYok ? "Listeden Kaldır" : "Makbuzu İptal Et";

    public string? MikrodaYokMesaji => MikrodaYok ? "Bu makbuz Mikro'dan silinmiş; kasaya ve toplamlara dahil edilmez." : null;

    /// <summary>Iptal veya Mikro'da silinmis kayitta tutari soldururuz.</summary>
    public bool TutarSoluk => Iptal || MikrodaYok;

    public bool EnstrumanListeVar => Detay?.EnstrumanListeVar ?? false;
    /// <summary>
    /// A single cheque or note is shown from the header fields only when there is no instrument
    /// list.
    /// </summary>
    public bool TekCekSenetVar => CekSenetVar && !EnstrumanListeVar;
    public string TipMetni => Detay?.TipMetni ?? string.Empty;

    /// <summary>
    /// KalemEkleGoster and KalemSilGoster both take this value as input, so item add and remove can
    /// appear only when editing is allowed.
    /// </summary>
    public bool KalemDuzeltGoster => Detay is not null && KalemDuzenlemeKurali.Duzenlenebilir(SilmeYetkili, TeslimYetkili, Detay.Durum, TeslimEdildi, Kapatildi);

    public bool KalemEkleGoster => Detay is not null && KalemDuzenlemeKurali.KalemEklenebilir(KalemDuzeltGoster, Detay.Tip, Detay.Enstrumanlar.Count);

    public bool KalemSilGoster => Detay is not null && KalemDuzenlemeKurali.KalemSilinebilir(KalemDuzeltGoster, Detay.Enstrumanlar.Count);

    public IReadOnlyList<MakbuzKalemGoruntu> Enstrumanlar { get; private set; }

    public bool BaglantiSartiKartGoster => Detay is not null && TahsilatBaglantiSarti.KartGorunsunMu(Detay);

    public bool BaglantiSartiDuzenlenebilir => SilmeYetkili && Detay is not null && TahsilatBaglantiSarti.YazilabilirMi(Detay.Durum);

    public bool BaglantiSartiVar => !string.IsNullOrWhiteSpace(Detay?.BaglantiSarti);

    public bool BaglantiSartiYok => !BaglantiSartiVar;

    public string BaglantiSartiMetni => Detay?.BaglantiSarti ?? string.Empty;

    public string BaglantiSartiDugmeMetni => BaglantiSartiVar ? "Düzenle" : "Yaz";

    /// <summary>
    /// Joins the writer name and BaglantiSartiT with " · " and drops blank parts. A name alone
    /// gives just the name, and two blank parts give an empty string.
    /// </summary>
    public string BaglantiSartiAltSatir => Detay is null
        ? string.Empty
        : string.Join(" · ", new[] { Detay.BaglantiSartiYazanAdi, Detay.BaglantiSartiT }.Where(s => !string.IsNullOrWhiteSpace(s)));

    /// <summary>
    /// The sub-line shows only when a condition text exists and at least one of its parts is
    /// non-blank.
    /// </summary>
    public bool BaglantiSartiAltSatirVar => BaglantiSartiVar && BaglantiSartiAltSatir.Length > 0;

    /// <summary>Makbuzu kesen firma; sayfanın rota bağlamından gelir.</summary>
    public string KesilenFirma { get; private set; } = string.Empty;

    /// <summary>Sayfanın açıldığı penceredeki etkin kurum.</summary>
    public string AktifKurum { get; private set; } = string.Empty;

    /// <summary>İptal diyaloglarının XamlRoot'u; sayfa Loaded'da verir.</summary>
    public XamlRoot? PreviewIptalContext { get; set; }

    /// <summary>Rota bağlamını (kesen firma, etkin kurum) alır ve makbuzu yükler.</summary>
    public Task SetRouteContext(long id, string kesilenFirma, string aktifKurum)
    {
        // The context is stored before the load starts and is not reset if the load fails; the
        // returned task is the load itself.
        KesilenFirma = kesilenFirma;
        AktifKurum = aktifKurum;
        return YukleAsync(id);
    }

    partial void OnDetayChanged(TahsilatMakbuzDetay? value)
    {
        // Each row captures KalemDuzeltGoster and KalemSilGoster once, read against the new
        // record. The rows are rebuilt only when Detay is assigned again, so a later change in
        // user roles is not reflected until a reload. A null record gives an empty list.
        Enstrumanlar = (value?.Enstrumanlar ?? []).Select(k =>
            new MakbuzKalemGoruntu(k, KalemDuzeltGoster, KalemSilGoster)).ToList();
        // Any new property that reads Detay must be raised here, or the page will not refresh it.
        // TeslimYetkili and SilmeYetkili are not raised because they read only the auth service.
        OnPropertyChanged(nameof(Enstrumanlar));
        OnPropertyChanged(nameof(KalemDuzeltGoster));
        OnPropertyChanged(nameof(KalemEkleGoster));
        OnPropertyChanged(nameof(KalemSilGoster));
        OnPropertyChanged(nameof(Iptal));
        OnPropertyChanged(nameof(TeslimEdildi));
        OnPropertyChanged(nameof(AksiyonGoster));
        OnPropertyChanged(nameof(CekSenetVar));
        OnPropertyChanged(nameof(CekSenetBaslik));
        OnPropertyChanged(nameof(BankaEtiket));
        OnPropertyChanged(nameof(TeslimButonMetni));
        OnPropertyChanged(nameof(MikrodaYok));
        OnPropertyChanged(nameof(TeslimYuzeyiVar));
        OnPropertyChanged(nameof(TeslimRozetiGoster));
        OnPropertyChanged(nameof(TeslimButonGoster));
        OnPropertyChanged(nameof(Kapatildi));
        OnPropertyChanged(nameof(Silinebilir));
        OnPropertyChanged(nameof(IptalButonGoster));
        OnPropertyChanged(nameof(SilmeEngelGerekce));
        OnPropertyChanged(nameof(SilmeEngelGerekceGoster));
        OnPropertyChanged(nameof(AksiyonBolumGoster));
        OnPropertyChanged(nameof(IptalButonMetni));
        OnPropertyChanged(nameof(MikrodaYokMesaji));
        OnPropertyChanged(nameof(TutarSoluk));
        OnPropertyChanged(nameof(EnstrumanListeVar));
        OnPropertyChanged(nameof(TekCekSenetVar));
        OnPropertyChanged(nameof(TipMetni));
        OnPropertyChanged(nameof(BaglantiSartiKartGoster));
        OnPropertyChanged(nameof(BaglantiSartiDuzenlenebilir));
        OnPropertyChanged(nameof(BaglantiSartiVar));
        OnPropertyChanged(nameof(BaglantiSartiYok));
        OnPropertyChanged(nameof(BaglantiSartiMetni));
        OnPropertyChanged(nameof(BaglantiSartiDugmeMetni));
        OnPropertyChanged(nameof(BaglantiSartiAltSatir));
        OnPropertyChanged(nameof(BaglantiSartiAltSatirVar));
    }

    public async Task YukleAsync(long id, CancellationToken ct = default)
    {
        // ErrorMessage is cleared at the start of every load, so callers that want to show a
        // failure must set it after the load finishes.
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            // On failure Detay is not assigned, so the page keeps the previous record;
            // ConfigureAwait(true) keeps the property setters on the captured context.
            var detay = await _service.GetMakbuzDetayAsync(id, ct).ConfigureAwait(true);
            Detay = detay;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // iptal edildi — sessizce çık
        }
        catch (Exception ex)
        {
            // Prefixes the formatted exception text with a fixed message.
            ErrorMessage = $"Makbuz detayi alinamadi: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            IsLoading = false;
        }
    }

    public async Task TeslimDegistirAsync()
    {
        // The snapshot keeps the id taken at the start of the call, even if Detay is replaced
        // during an await.
        var d = Detay;
        if (d is null)
        {
            return;
        }

        IslemYapiliyor = true;
        ErrorMessage = null;
        BilgiMesaji = null;
        try
        {
            // The current TeslimEdildi value picks the call: a delivered record is undone,
            // otherwise it is marked delivered.
            var sonuc = TeslimEdildi
                ? await _service.TeslimGeriAlAsync(d.Id).ConfigureAwait(true)
                : await _service.TeslimAsync(d.Id).ConfigureAwait(true);

            // On failure the service message is shown and no reload happens.
            if (!sonuc.Basarili)
            {
                ErrorMessage = sonuc.Mesaj;
                return;
            }

            // The reload picks up the new delivery state; a reload failure shows its own message
            // through YukleAsync.
            await YukleAsync(d.Id).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Teslim durumu degistirilemedi: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            IslemYapiliyor = false;
        }
    }

    public async Task IptalEtAsync()
    {
        var d = Detay;
        if (d is null)
        {
            return;
        }

        IslemYapiliyor = true;
        ErrorMessage = null;
        BilgiMesaji = null;
        try
        {
            // No reload follows success, so Detay keeps its earlier state and only IptalEdildi and
            // BilgiMesaji change.
            var sonuc = await _service.IptalAsync(d.Id).ConfigureAwait(true);
            if (!sonuc.Basarili)
            {
                ErrorMessage = sonuc.Mesaj;
                return;
            }

            BilgiMesaji = sonuc.Mesaj;
            IptalEdildi = true;
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Makbuz iptal edilemedi: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            IslemYapiliyor = false;
        }
    }

    public async Task KalemDuzeltAsync(long kalemId, DateOnly vade, decimal tutar, string? cekSenetNo, string? banka, string? sube, string? borclu, string? kesideyeri)
    {
        var d = Detay;
        if (d is null)
        {
            return;
        }

        IslemYapiliyor = true;
        ErrorMessage = null;
        BilgiMesaji = null;
        try
        {
            var sonuc = await _service.KalemDuzeltAsync(kalemId, vade, tutar, cekSenetNo, banka, sube, borclu, kesideyeri).ConfigureAwait(true);
            if (!sonuc.Basarili)
            {
                // The reload comes before ErrorMessage is set because YukleAsync clears
                // ErrorMessage; the reverse order would wipe out the service message.
                await YukleAsync(d.Id).ConfigureAwait(true);
                ErrorMessage = sonuc.Mesaj;
                return;
            }

            // BilgiMesaji is set before the reload and survives it, since YukleAsync does not
            // touch BilgiMesaji.
            BilgiMesaji = sonuc.Mesaj;
            await YukleAsync(d.Id).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Kalem düzeltilemedi: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            IslemYapiliyor = false;
        }
    }

    public async Task KalemEkleAsync(TahsilatMakbuzKalemIstek istek)
    {
        var d = Detay;
        if (d is null)
        {
            return;
        }

        IslemYapiliyor = true;
        ErrorMessage = null;
        BilgiMesaji = null;
        try
        {
            // Uses the record id with the request; the same reload-then-message order as item edit
            // applies.
            var sonuc = await _service.KalemEkleAsync(d.Id, istek).ConfigureAwait(true);
            if (!sonuc.Basarili)
            {
                await YukleAsync(d.Id).ConfigureAwait(true);
                ErrorMessage = sonuc.Mesaj;
                return;
            }

            BilgiMesaji = sonuc.Mesaj;
            await YukleAsync(d.Id).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Kalem eklenemedi: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            IslemYapiliyor = false;
        }
    }

    public async Task KalemSilAsync(long kalemId)
    {
        var d = Detay;
        if (d is null)
        {
            return;
        }

        IslemYapiliyor = true;
        ErrorMessage = null;
        BilgiMesaji = null;
        try
        {
            // The call takes only the item id; the record snapshot is needed just for the reloads
            // that follow.
            var sonuc = await _service.KalemSilAsync(kalemId).ConfigureAwait(true);
            if (!sonuc.Basarili)
            {
                await YukleAsync(d.Id).ConfigureAwait(true);
                ErrorMessage = sonuc.Mesaj;
                return;
            }

            BilgiMesaji = sonuc.Mesaj;
            await YukleAsync(d.Id).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Kalem çıkarılamadı: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            IslemYapiliyor = false;
        }
    }

    /// <summary>
    /// Returns null when no record is loaded. Service exceptions are not caught here and reach the
    /// caller, while finally still clears PdfYukleniyor.
    /// </summary>
    public async Task<byte[]?> MakbuzPdfIndirAsync(CancellationToken ct = default)
    {
        var d = Detay;
        if (d is null)
        {
            return null;
        }

        PdfYukleniyor = true;
        try
        {
            // The PDF is fetched by CariKod, Sira and Seri, not by the record Id used everywhere
            // else.
            return await _service.GetMakbuzPdfAsync(d.CariKod, d.Sira, d.Seri, ct).ConfigureAwait(true);
        }
        finally
        {
            PdfYukleniyor = false;
        }
    }
}
