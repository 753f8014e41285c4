using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Kullanici kasa defteri: <see cref="KullaniciId"/>'si verilen kullanicinin
/// kasa hareketlerini ve gun kapanis gecmisini listeler; ozet bilgisi <see cref="Ozet"/> ile verilir.
/// Yonetici masraf, teslim ve devir ekleyip silebilir, kasayi sifirlayabilir.
/// </summary>
public sealed partial class KasaDefteriViewModel : ObservableObject
{
    private readonly ITahsilatMakbuzService _service;
    private readonly IAuthService _auth;

    public KasaDefteriViewModel(ITahsilatMakbuzService service, IAuthService auth)
    {
        _service = service;
        _auth = auth;
        Hareketler = new BulkObservableCollection<KasaHareket>();
        Kapatmalar = new BulkObservableCollection<KapatmaOzet>();
        AcikKapatmaHareketleri = new BulkObservableCollection<KasaHareket>();
    }

    /// <summary>Kasa defteri listelenecek kullanicinin kimligi.</summary>
    [ObservableProperty]
    private int? _kullaniciId;

    [ObservableProperty]
    private string _baslik;

    /// <summary>Yuklenen defter.</summary>
    [ObservableProperty]
    private KasaDefteri? _defter;

    /// <summary>Ozet karti/ust bilgi icin.</summary>
    public KasaDurum? Ozet => Defter?.Ozet;

    /// <summary>Kasa defteri hareketleri.</summary>
    public BulkObservableCollection<KasaHareket> Hareketler { get; }

    /// <summary>Gun kapanis gecmisi. Satiri acinca o donemin hareketleri <see cref="AcikKapatmaHareketleri"/> icine yuklenir.</summary>
    public BulkObservableCollection<KapatmaOzet> Kapatmalar { get; }

    [ObservableProperty]
    private bool _isLoading;

    [ObservableProperty]
    private bool _islemYapiliyor;

    [ObservableProperty]
    private string? _errorMessage;

    [ObservableProperty]
    private string? _bilgiMesaji;

    /// <summary>Acik olan kapatma satirinin Id'si (null = hicbir donem acik degil).</summary>
    [ObservableProperty]
    private long? _acikKapatmaId;

    /// <summary>Acik donemin detayi (null = yuklenmedi ya da hicbir donem acik degil).</summary>
    [ObservableProperty]
    private KapatmaDetay? _acikKapatmaDetay;

    /// <summary>Acik donemin hareketleri.</summary>
    public BulkObservableCollection<KasaHareket> AcikKapatmaHareketleri { get; }

    [ObservableProperty]
    private bool _kapatmaDetayYukleniyor;

    public bool SifirlaGoster => YonetimGoster;
    public bool MasrafEkleGoster => YonetimGoster;
    public bool TeslimEkleGoster => YonetimGoster;

    /// <summary>Devir ekleme; gelistirici yetkisi, gecerli bir hedef kullanici ve yuklenmis defter gerektirir.</summary>
    public bool DevirEkleGoster => YonetimGoster;

    private bool YonetimGoster
    {
        get
        {
            // Only a developer user sees management actions; a missing user counts the same as a
            // non-developer.
            if (_auth.CurrentUser?.IsGelistirici != true)
                return false;
            // A target user id and a loaded book are both required, so actions stay hidden while a
            // load fails or a foreign book is rejected.
            return KullaniciId is > 0 && Defter is not null;
        }
    }

    /// <summary>Yukleme bitmis, hata yok ve hic hareket yok.</summary>
    public bool HareketYok => !IsLoading && ErrorMessage is null && Hareketler.Count == 0;

    /// <summary>Gun kapanisi gecmisinde en az bir kayit var mi?</summary>
    public bool KapatmaVar => Kapatmalar.Count > 0;

    /// <summary>
    /// The four visibility properties are computed, so they raise no change notice by themselves;
    /// call this whenever the user id or the book changes.
    /// </summary>
    private void YonetimBildir()
    {
        OnPropertyChanged(nameof(SifirlaGoster));
        OnPropertyChanged(nameof(MasrafEkleGoster));
        OnPropertyChanged(nameof(TeslimEkleGoster));
        OnPropertyChanged(nameof(DevirEkleGoster));
    }
    partial void OnKullaniciIdChanged(int? value) => YonetimBildir();
    partial void OnDefterChanged(KasaDefteri? value)
    {
        OnPropertyChanged(nameof(Ozet));
        YonetimBildir();
    }
    partial void OnErrorMessageChanged(string? value) => OnPropertyChanged(nameof(HareketYok));

    [RelayCommand]
    public async Task YukleAsync(CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        // HareketYok reads IsLoading and the collection count, which raise no notice for it, so it
        // is refreshed by hand here and in finally.
        OnPropertyChanged(nameof(HareketYok));
        try
        {
            var defter = await _service.GetKasaDefteriAsync(KullaniciId, ct).ConfigureAwait(true);
            // Sunucu istenen kullanicidan farkli bir defter dondurduyse gosterme.
            if (KullaniciId is > 0 && defter.KullaniciId != KullaniciId)
            {
                ErrorMessage = "Bu kasaya erisim yetkiniz yok (sunucu farkli bir kullanicinin defterini dondurdu).";
                // Clearing everything, including the open closing, keeps rows of a previous user
                // from showing next to this error.
                Defter = null;
                Hareketler.Clear();
                Kapatmalar.Clear();
                OnPropertyChanged(nameof(KapatmaVar));
                AcikKapatmaId = null;
                AcikKapatmaDetay = null;
                AcikKapatmaHareketleri.Clear();
                return;
            }
            Defter = defter;
            Hareketler.ReplaceAll(defter.Hareketler);
            Kapatmalar.ReplaceAll(defter.Kapatmalar);
            // Kapatmalar.Count gives no property notice, so KapatmaVar is raised after every
            // replace or clear.
            OnPropertyChanged(nameof(KapatmaVar));
            // A reload drops the open closing because its id may no longer be in the new list.
            AcikKapatmaId = null;
            AcikKapatmaDetay = null;
            AcikKapatmaHareketleri.Clear();
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) { ErrorMessage = "Kasa defteri alinamadi: " + Services.HataBildir.Mesaj(ex); }
        finally { IsLoading = false; OnPropertyChanged(nameof(HareketYok)); }
    }

    /// <summary>Secilen kapatmayi acar ya da aciksa kapatir; acilan donemin detayini <see cref="AcikKapatmaDetay"/> ve <see cref="AcikKapatmaHareketleri"/> icine yukler.</summary>
    public async Task KapatmaSecAsync(KapatmaOzet kapatma)
    {
        // Selecting the row that is already open closes it instead of loading it again.
        if (AcikKapatmaId == kapatma.Id)
        {
            AcikKapatmaId = null;
            AcikKapatmaDetay = null;
            AcikKapatmaHareketleri.Clear();
            return;
        }
        AcikKapatmaId = kapatma.Id;
        // The old detail is cleared before the call so that the previous period's rows never sit
        // under the newly selected row.
        AcikKapatmaDetay = null;
        AcikKapatmaHareketleri.Clear();
        KapatmaDetayYukleniyor = true;
        try
        {
            var detay = await _service.GetKapatmaDetayAsync(kapatma.Id).ConfigureAwait(true);
            // Bu arada baska bir donem secildiyse sonucu at.
            if (AcikKapatmaId == kapatma.Id)
            {
                AcikKapatmaDetay = detay;
                AcikKapatmaHareketleri.ReplaceAll(detay.Hareketler);
            }
        }
        catch (Exception ex) { ErrorMessage = "Donem detayi alinamadi: " + Services.HataBildir.Mesaj(ex); }
        finally { KapatmaDetayYukleniyor = false; }
    }

    /// <summary>Yonetim: kullanicinin kasasina masraf ekler ve defteri yeniden yukler.</summary>
    public async Task MasrafEkleAsync(decimal tutar, string? kategori, string? aciklama, string? masrafTarihi)
    {
        // Adding needs a concrete target user; with a null or non-positive id nothing is sent and
        // no message is shown.
        if (KullaniciId is not > 0) return;
        IslemYapiliyor = true; ErrorMessage = null;
        try
        {
            await _service.MasrafEkleAsync(tutar, aciklama, kategori, masrafTarihi, KullaniciId).ConfigureAwait(true);
            // The reload runs only after the write succeeds; if the reload fails, YukleAsync sets
            // its own message and this catch is not reached.
            await YukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex) { ErrorMessage = "Masraf eklenemedi: " + Services.HataBildir.Mesaj(ex); }
        finally { IslemYapiliyor = false; }
    }

    /// <summary>Yonetim: masrafi siler ve defteri yeniden yukler.</summary>
    public async Task MasrafSilAsync(long id)
    {
        // Delete methods do not check the user id, because the record id alone is passed to the
        // service.
        IslemYapiliyor = true; ErrorMessage = null;
        try
        {
            await _service.MasrafSilAsync(id).ConfigureAwait(true);
            await YukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex) { ErrorMessage = "Masraf silinemedi: " + Services.HataBildir.Mesaj(ex); }
        finally { IslemYapiliyor = false; }
    }

    /// <summary>Yonetim: kullanicinin kasasina teslim ekler ve defteri yeniden yukler.</summary>
    public async Task TeslimEkleAsync(decimal tutar, string? yontem, string? aciklama, string? teslimTarihi)
    {
        if (KullaniciId is not > 0) return;
        IslemYapiliyor = true; ErrorMessage = null;
        try
        {
            await _service.TeslimEkleAsync(tutar, yontem, aciklama, teslimTarihi, KullaniciId).ConfigureAwait(true);
            await YukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex) { ErrorMessage = "Teslim eklenemedi: " + Services.HataBildir.Mesaj(ex); }
        finally { IslemYapiliyor = false; }
    }

    /// <summary>Yonetim: teslimi siler ve defteri yeniden yukler.</summary>
    public async Task TeslimSilAsync(long id)
    {
        IslemYapiliyor = true; ErrorMessage = null;
        try
        {
            await _service.TeslimSilAsync(id).ConfigureAwait(true);
            await YukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex) { ErrorMessage = "Teslim silinemedi: " + Services.HataBildir.Mesaj(ex); }
        finally { IslemYapiliyor = false; }
    }

    /// <summary>Yonetim: sifir olmayan tutarla devir ekler ve defteri yeniden yukler.</summary>
    public async Task DevirEkleAsync(decimal tutar, string? aciklama, string? devirTarihi)
    {
        // A zero carry-over is dropped silently; negative amounts are allowed and go through.
        if (KullaniciId is not > 0 || tutar == 0) return;
        IslemYapiliyor = true; ErrorMessage = null;
        try
        {
            await _service.DevirEkleAsync(KullaniciId.Value, tutar, aciklama, devirTarihi).ConfigureAwait(true);
            await YukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex) { ErrorMessage = "Devir eklenemedi: " + Services.HataBildir.Mesaj(ex); }
        finally { IslemYapiliyor = false; }
    }

    /// <summary>Yonetim: devri siler ve defteri yeniden yukler.</summary>
    public async Task DevirSilAsync(long id)
    {
        IslemYapiliyor = true; ErrorMessage = null;
        try
        {
            await _service.DevirSilAsync(id).ConfigureAwait(true);
            await YukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex) { ErrorMessage = "Devir silinemedi: " + Services.HataBildir.Mesaj(ex); }
        finally { IslemYapiliyor = false; }
    }

    /// <summary>Yonetim: kasayi sifirlar, net nakdi <see cref="BilgiMesaji"/> ile bildirir ve defteri yeniden yukler.</summary>
    public async Task SifirlaAsync()
    {
        if (KullaniciId is not > 0) return;
        // The info message is cleared first so an earlier reset result is not shown if this one
        // fails.
        IslemYapiliyor = true; ErrorMessage = null; BilgiMesaji = null;
        try
        {
            var kapatma = await _service.KasaSifirlaAsync(KullaniciId.Value).ConfigureAwait(true);
            // The message is set before the reload so it stays even if the reload then fails,
            // because the reset itself already succeeded.
            BilgiMesaji = $"Kasa sifirlandi · net {kapatma.FormatlanmisNetNakit}";
            await YukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex) { ErrorMessage = "Kasa sifirlanamadi: " + Services.HataBildir.Mesaj(ex); }
        finally { IslemYapiliyor = false; }
    }
}
