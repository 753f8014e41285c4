/*
 * Backs a stock-opening form. It keeps the form state in a StokAcmaDurum record and replaces that
 * record on every change through DurumGuncelle, which then tells the view that all properties
 * changed, so the computed getters refresh together. A name edit derives a stock code unless the
 * user typed one. Each code write starts a delayed availability query, and a newer write cancels
 * the older query. BaslatAsync loads the options, KaydetAsync posts the request, and SayfaKapandi
 * cancels pending work.
 */
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Api.Client.Kurallar;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

public sealed partial class StokAcmaViewModel : ObservableObject
{
    /// <summary>
    /// Sorgula waits this many milliseconds before querying, so a burst of keystrokes ends in one
    /// request for the last code.
    /// </summary>
    private const int KodSorguGecikmeMs = 450;

    private readonly ILorrelinApi _api;
    private readonly ILorrelinYazmaApi _yazmaApi;
    /// <summary>
    /// Replaced on every scheduled query; cancelling the previous source stops the query of an
    /// outdated code.
    /// </summary>
    private CancellationTokenSource _kodCts;
    /// <summary>
    /// Created once per instance, so every save attempt from this form sends the same request id.
    /// </summary>
    private readonly string _istekKimligi = Guid.NewGuid().ToString();
    private CancellationTokenSource _sayfaCts = new CancellationTokenSource();
    /// <summary>
    /// Random.Next excludes its upper bound, so the suffix passed to StokKodu.Turet lies in
    /// 1000..9999.
    /// </summary>
    private int _kodSoneki = Random.Shared.Next(1000, 10000);

    public StokAcmaViewModel(ILorrelinApi api, ILorrelinYazmaApi yazmaApi)
    {
        _api = api;
        _yazmaApi = yazmaApi;
    }

    [ObservableProperty] public partial StokAcmaDurum Durum { get; set; } = new();
    [ObservableProperty] public partial bool SeceneklerYukleniyor { get; set; }
    [ObservableProperty] public partial string HataMesaji { get; set; }

    public bool HataVar => !string.IsNullOrWhiteSpace(HataMesaji);

    partial void OnHataMesajiChanged(string value) => OnPropertyChanged(nameof(HataVar));

    /// <summary>
    /// OnPropertyChanged with an empty name signals that every property may have changed, because
    /// most getters read from Durum.
    /// </summary>
    private void DurumGuncelle(Func<StokAcmaDurum, StokAcmaDurum> donustur)
    {
        Durum = donustur(Durum);
        OnPropertyChanged(string.Empty);
    }

    public string Kod
    {
        get => Durum.Kod;
        set
        {
            // A null value becomes empty and tabs and line breaks become spaces. The equality
            // check keeps an unchanged code from resetting its status and starting a new query.
            var temiz = (value ?? string.Empty).Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
            if (Durum.Kod == temiz) return;
            KodYaz(temiz, true);
        }
    }

    public string Isim
    {
        get => Durum.Isim;
        set
        {
            var temiz = (value ?? string.Empty).Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
            if (Durum.Isim == temiz) return;
            DurumGuncelle(d => d with { Isim = temiz });
            // Once the user has typed a code (KodElleGirildi true), name edits leave it alone;
            // KodYenile makes the code derived again.
            if (!Durum.KodElleGirildi)
                KodYaz(StokKodu.Turet(temiz, _kodSoneki), false);
        }
    }

    private void KodYaz(string deger, bool elle)
    {
        // The previous availability result and conflict name belong to the old code, so both are
        // reset before the new query is scheduled.
        var kod = StokKodu.GiriseKes(deger);
        DurumGuncelle(d => d with { Kod = kod, KodElleGirildi = elle, KodDurumu = StokAcmaKodDurumu.Yok, KodCakismaAdi = null });
        KodSorgusuPlanla();
    }

    public void KodYenile()
    {
        var yeni = Random.Shared.Next(1000, 10000);
        // Guarantees a suffix different from the current one. With a current suffix of 4321, a new
        // draw of 4321 becomes 4322; a repeated 9999 wraps to 1000.
        _kodSoneki = yeni == _kodSoneki ? (yeni < 9999 ? yeni + 1 : 1000) : yeni;
        KodYaz(StokKodu.Turet(Durum.Isim, _kodSoneki), false);
    }

    public bool KodYenilenebilir => Durum.IsimTemiz.Length > 0 && Durum.Sonuc is null;

    public void BirimSec(string birim) => DurumGuncelle(d => d with { Birim = birim });

    public void KdvSec(int oran) => DurumGuncelle(d => d with { KdvOrani = oran });

    public void KdvUyarisiGosterildiIsaretle() => DurumGuncelle(d => d with { KdvUyarisiGosterildi = true });

    public bool KodHatali => Durum.KodUzun;

    public string KodYardim
    {
        get
        {
            if (Durum.KodUzun)
                return $"Stok kodu en fazla {25} karakter olabilir (girilen: {Durum.KodTemiz.Length}).";
            return Durum.KodDurumu switch
            {
                StokAcmaKodDurumu.Kontrol => "Kod kontrol ediliyor…",
                StokAcmaKodDurumu.Musait => "Bu kod boşta.",
                StokAcmaKodDurumu.Dolu => "Bu kod kullanılıyor: " + Durum.KodCakismaAdi,
                StokAcmaKodDurumu.Hata => "Kod kontrol edilemedi — kayıtta yine denenecek.",
                _ => $"En fazla {25} karakter.",
            };
        }
    }

    public bool IsimHatali => Durum.IsimUzun;

    public string IsimYardim => Durum.IsimUzun
        ? $"Stok adı en fazla {254} karakter olabilir (girilen: {Durum.IsimTemiz.Length})."
        : $"En fazla {254} karakter.";

    public string KaydetSebebi
    {
        get
        {
            var engel = Durum.KaydetEngeli;
            // A blocking reason takes precedence over the list of missing fields; null means
            // saving is allowed.
            if (engel != null) return engel;
            var eksikler = Durum.Eksikler;
            if (eksikler.Count == 0) return null;
            return "Eksik: " + string.Join(", ", eksikler.Select(StokAcmaKurallari.Mesaj));
        }
    }

    public bool Kaydedilebilir => Durum.Kaydedilebilir;

    /// <summary>
    /// Secenekler stays null until the options arrive, so the empty-VAT notice appears only after a
    /// load that returned no rates.
    /// </summary>
    public bool KdvSecenekleriBos => Durum.Secenekler is not null && Durum.KdvSecenekleri.Count == 0;

    public string KdvBosMetni => "KDV seçeneği alınamadı — muhasebe grupları Mikro'da tanımlı değil, ofisle görüşün.";

    public async Task BaslatAsync()
    {
        SeceneklerYukleniyor = true;
        HataMesaji = null;
        try
        {
            // ConfigureAwait(true) resumes on the captured context, so the notifications raised by
            // DurumGuncelle come from the caller's thread. A failure after SayfaKapandi is
            // swallowed without a message.
            var secenekler = await _api.GetStokAcmaSecenekleriAsync(_sayfaCts?.Token ?? default).ConfigureAwait(true);
            DurumGuncelle(d => StokAcmaKurallari.SeceneklerUygula(d, secenekler));
        }
        catch (Exception) when (_sayfaCts?.IsCancellationRequested ?? false)
        {
        }
        catch (Exception ex)
        {
            HataMesaji = "Seçenekler alınamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            SeceneklerYukleniyor = false;
            // Refreshes every binding, including on failure, since SeceneklerYukleniyor and the
            // options affect many getters.
            OnPropertyChanged(string.Empty);
        }
    }

    private void KodSorgusuPlanla()
    {
        _kodCts?.Cancel();
        _kodCts?.Dispose();
        _kodCts = new CancellationTokenSource();
        var ct = _kodCts.Token;
        var kod = Durum.KodTemiz;
        // An empty or too-long code gets no check and stays Yok, because KodYaz has already
        // reset the status.
        if (kod.Length == 0 || Durum.KodUzun) return;
        _ = Sorgula();

        async Task Sorgula()
        {
            try
            {
                // The delay takes the token, so a newer code write cancels the query before any
                // request is sent.
                await Task.Delay(KodSorguGecikmeMs, ct).ConfigureAwait(true);
                DurumGuncelle(d => d with { KodDurumu = StokAcmaKodDurumu.Kontrol });
                var yanit = await _api.GetStokKodMusaitAsync(kod, ct).ConfigureAwait(true);
                // Drops the answer if this query was cancelled or the code changed meanwhile, so
                // an outdated answer never overwrites the status.
                if (ct.IsCancellationRequested || Durum.KodTemiz != kod) return;
                DurumGuncelle(d => d with
                {
                    KodDurumu = yanit.Musait ? StokAcmaKodDurumu.Musait : StokAcmaKodDurumu.Dolu,
                    KodCakismaAdi = yanit.Musait ? null : yanit.MevcutStokAdi,
                });
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
            }
            catch (Exception ex)
            {
                // The error is only logged. The status becomes Hata only when it still concerns
                // the current code; saving is not blocked.
                HataBildir.Sessiz(ex);
                if (Durum.KodTemiz == kod)
                    DurumGuncelle(d => d with { KodDurumu = StokAcmaKodDurumu.Hata, KodCakismaAdi = null });
            }
        }
    }

    public async Task<bool> KaydetAsync(CancellationToken ct = default)
    {
        // Returns false without touching state when validation fails, so the caller must check
        // Kaydedilebilir or the result.
        if (!Durum.Kaydedilebilir) return false;
        DurumGuncelle(d => d with { Kaydediliyor = true });
        HataMesaji = null;
        try
        {
            var istek = StokAcmaKurallari.IstekOlustur(Durum, _istekKimligi);
            var yanit = await _yazmaApi.PostStokAcAsync(istek, ct).ConfigureAwait(true);
            DurumGuncelle(d => d with { Sonuc = yanit });
            return true;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            return false;
        }
        catch (Exception ex) when (ApiHata.IptalZinciri(ex))
        {
            HataMesaji = "Sunucu zamanında yanıt vermedi. Stok AÇILMIŞ OLABİLİR — tekrar denemeden önce stok listesinden bu kodu kontrol edin.";
            return false;
        }
        catch (Exception ex)
        {
            var mesaj = HataBildir.Mesaj(ex);
            HataMesaji = mesaj;
            // A 409 response whose message contains "zaten var" marks the code as taken, so the
            // help text shows the conflict.
            if (ApiHata.Kod(ex) == HttpStatusCode.Conflict && mesaj.Contains("zaten var", StringComparison.OrdinalIgnoreCase))
                DurumGuncelle(d => d with { KodDurumu = StokAcmaKodDurumu.Dolu });
            return false;
        }
        finally
        {
            // Runs on every path, so the form leaves its saving state even after an error.
            DurumGuncelle(d => d with { Kaydediliyor = false });
        }
    }

    public void SayfaKapandi()
    {
        _kodCts?.Cancel();
        // Stops both a pending code query and an in-flight options load; their catch filters then
        // swallow the resulting exceptions.
        _sayfaCts?.Cancel();
    }
}
