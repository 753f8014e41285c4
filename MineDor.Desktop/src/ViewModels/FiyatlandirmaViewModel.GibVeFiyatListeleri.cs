/*
 * Drives the e-invoice (GİB) send area of the pricing screen and loads per-stock price lists and
 * previous prices for the open document. Computed properties derive visibility, enablement, button
 * labels and tooltips from GibDurum, its queue fields, the return-reference gate and the
 * unwritten-price gate. Because these properties are computed, NotifyGib and NotifyGibYazimKapisi
 * must raise their change notifications. The send, queue and number-confirmation actions each
 * snapshot the open document into a FiyatlamaDetayArg, set GibGonderiliyor, call the write API and
 * then refresh through GibDurumTazeleAsync. Results are dropped when AyniBelge reports the
 * document changed. The price-list and previous-price loaders use a cache and an in-flight set per
 * stock code, discard results if the customer or document changed, and price lists are applied to
 * rows in one batch on the UI dispatcher.
 */
using System.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Dispatching;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

public sealed partial class FiyatlandirmaViewModel
{
    #region GİB — elektronik fatura gönderimi

    // Yalnız geliştirici rolü görür: belge Mikro'ya yazılmış, GİB'de bulunmuş ve henüz
    // gönderilmemiş olmalı; seri kapsam dışıysa alan görünmez.
    public bool GibGonderGoster => RolGuard.IsGelistirici()
        && !BelgeYok && MikroyaYazilmis   // yazılmadı → butonu fiilen GİZLE
        && GibDurum is { Bulundu: true, Gonderildi: false }
        && GibDurum.Engel != GibEngelSeriKapsamDisi;

    /// <summary>Merkez e-Fatura kuyruğu modunda çalışıyor mu?</summary>
    public bool KuyrukModu => GibDurum?.KuyrukAktif == true;

    /// <summary>Kuyruk durumu — <see cref="FaturaKuyrukDurumu"/>; GİB durumu yoksa null.</summary>
    public string? KuyrukDurum => GibDurum?.KuyrukDurum;

    /// <summary>Belge sırada duruyor (düğme "sıradan çıkar" olarak çalışır).</summary>
    public bool KuyruktaBekliyor => KuyrukDurum == FaturaKuyrukDurumu.Sirada;

    /// <summary>Belge kuyrukta sırada bekliyor ya da gönderiliyor.</summary>
    public bool GibKuyruktaAktif => KuyrukDurum is FaturaKuyrukDurumu.Sirada or FaturaKuyrukDurumu.Gonderiliyor;

    /// <summary>Gönder alanının kırmızı butonu — belge kuyrukta aktif değilken.</summary>
    public bool GibGonderKirmiziGoster => GibGonderGoster && !GibKuyruktaAktif;

    /// <summary>Gönder alanının mavi butonu — yalnız belge kuyrukta aktifken.</summary>
    public bool GibGonderMaviGoster => GibGonderGoster && GibKuyruktaAktif;

    /// <summary>Belge kuyruktan çıkamaz hâlde: gönderim başladı, gönderildi, belirsiz ya da İPTAL.</summary>
    public bool KuyrukKapandi => KuyrukDurum is FaturaKuyrukDurumu.Gonderiliyor
        or FaturaKuyrukDurumu.Gonderildi
        or FaturaKuyrukDurumu.Belirsiz
        or FaturaKuyrukDurumu.Iptal;

    /// <summary>Düğme: kuyruk modundaysa kuyruk aksiyonu etkin (HATA'dan da yeniden sıraya alınır);
    /// tekli modda sunucunun GİB teşhisi.</summary>
    public bool GibGonderEtkin => !GibGonderiliyor && !GibIadeReferansEngeli && !GibYazimEngeli
        && (KuyrukModu ? !KuyrukKapandi : GibDurum?.Gonderilebilir == true);

    /// <summary>İade faturasında iade referansı eksikse gönderim başlamadan durdurulur.</summary>
    bool GibIadeReferansEngeli => FaturaGibIadeReferansi.Engelli(
        IadeReferansEksik, KuyrukModu, KuyrukDurum);

    /// <summary>Ekrandaki fiyatlar henüz Mikro'ya yazılmamış mı?</summary>
    bool GibYazimBekliyor
        => FaturaGibYazilmamisDegisiklik.Bekliyor(MikroyaYazildi, YazilacakDegisiklikVar, Kaydediliyor);

    /// <summary>
    /// Turns the unwritten-price wait into a blocking gate, passing queue mode and queue state so
    /// the helper can decide per state; GibGonderEtkin and the base tooltip both read it.
    /// </summary>
    bool GibYazimEngeli => FaturaGibYazilmamisDegisiklik.Engelli(
        GibYazimBekliyor, KuyrukModu, KuyrukDurum);

    /// <summary>Yazım kapısını etkileyen durumlardan biri değiştiğinde çağrılır.</summary>
    void NotifyGibYazimKapisi()
    {
        // These three are raised here because each of them reads GibYazimBekliyor or
        // GibYazimEngeli, and computed properties raise no notification of their own.
        OnPropertyChanged(nameof(GibGonderEtkin));
        OnPropertyChanged(nameof(GibGonderIpucu));
        OnPropertyChanged(nameof(NumaraOnayGoster)); // aynı kapı: yazılmamış değişiklik
    }

    /// <summary>Tek düğme kırmızı gönder için; kuyruk modunda durumdan türetilen etiket.</summary>
    public string GibGonderButonMetni
    {
        get
        {
            // While an action is running, queue mode shows only an ellipsis, because the queue
            // label would otherwise repeat a state that is about to change.
            if (GibGonderiliyor)
                return KuyrukModu ? "…" : "Gönderiliyor…";
            if (!KuyrukModu)
                return "Gönder";
            // For example, Sirada with KuyrukSirasi 3 gives "3. Sırada", and with a null
            // KuyrukSirasi it gives plain "Sırada"; a null state, and Gonderildi (which has no
            // arm), fall through to "Gönder".
            return KuyrukDurum switch
            {
                FaturaKuyrukDurumu.Sirada => GibDurum?.KuyrukSirasi is int sira ? $"{sira}. Sırada" : "Sırada",
                FaturaKuyrukDurumu.Gonderiliyor => "Gönderiliyor…",
                FaturaKuyrukDurumu.Hata => "Hata — yeniden sıraya al",
                FaturaKuyrukDurumu.Belirsiz => "Belirsiz — Mikro'dan bakın",
                FaturaKuyrukDurumu.Iptal => "İptal edilmiş",
                _ => "Gönder"
            };
        }
    }

    public string? GibGonderGerekce
    {
        get
        {
            var d = GibDurum;
            // The server's reason is exposed only when a status exists and it reports the document
            // as not sendable; otherwise the result is null, so the tooltip falls back to its
            // generic text.
            return d == null || d.Gonderilebilir ? null : d.Gerekce;
        }
    }

    /// <summary>
    /// The confirmation is offered only while the send area is visible, no return reference is
    /// missing and the prices are written; the helper then decides from the status, the in-flight
    /// flag and whether the queue is closed.
    /// </summary>
    public bool NumaraOnayGoster
        => GibGonderGoster && !GibIadeReferansEngeli && !GibYazimBekliyor
        && FaturaGibNumaraOnayi.Goster(GibDurum, GibGonderiliyor, KuyrukKapandi);

    /// <summary>Numara onayı düğmesinin metni.</summary>
    public string NumaraOnayMetni => FaturaGibNumaraOnayi.OnayMetni(GibDurum);

    /// <summary>Numara onayında neyin beklendiğini anlatan cümle.</summary>
    public string? NumaraOnayIpucu
        => FaturaGibNumaraOnayi.Cumle(GibDurum);

    /// <summary>Fatura tarihi serideki önceki belgenin tarihinden geride mi?</summary>
    public bool GibTarihGeriGidiyor => FaturaGibTarihSirasi.GeriGidiyor(GibDurum);

    public string GibTarihUyariMetni
    {
        get
        {
            var d = GibDurum;
            // The property pattern also guards against a null status, and both dates must be
            // present; if either date is missing, the text is empty even when GibTarihGeriGidiyor
            // is true.
            return GibTarihGeriGidiyor && d is { Tarih: { } tarih, OncekiTarih: { } onceki }
                ? $"{d.Seri}-{d.Sira} tarihi {tarih:dd.MM.yyyy}, ama seride bir önceki belgenin "
                  + $"({d.Seri}-{d.OncekiSira}) tarihi {onceki:dd.MM.yyyy} — yani DAHA İLERİDE. "
                  + "Numara ilerlerken tarih geri gidemez; sunucu bu faturayı bu hâliyle GİB'e "
                  + "GÖNDERMEZ. Doğrusu, önce Mikro'da fatura tarihini düzeltmektir."
                  + (KuyrukModu
                      ? " Sıraya alsanız da kuyruk bu belgeyi gönderemez, “Engelli” olarak bırakır."
                      : "")
                : string.Empty;
        }
    }

    /// <summary>Gönder düğmesinin ipucu; tarih sırası geri gidiyorsa uyarı başa eklenir.</summary>
    public string GibGonderIpucu => GibTarihGeriGidiyor
        ? "⚠ " + GibTarihUyariMetni + "\n\n" + GibGonderIpucuTemel
        : GibGonderIpucuTemel;

    /// <summary>
    /// The checks run in a fixed order and the first match wins: missing return reference, then
    /// unwritten prices, then single mode, then the queue state. A document that lacks both the
    /// reference and a write shows only the reference message.
    /// </summary>
    private string GibGonderIpucuTemel
    {
        get
        {
            if (GibIadeReferansEngeli)
                return "İade edilen faturanın numarası ve tarihi girilmeden gönderilemez — iade "
                    + "faturasında GİB için zorunlu. Kağıdın üstündeki “İade edilen fatura” "
                    + "bağlantısına tıklayıp girin.";
            // While Kaydediliyor is true, the gate is only waiting for a write already in
            // progress, so the text promises that the button will open rather than asking for
            // YENİDEN YAZ.
            if (GibYazimEngeli)
                return Kaydediliyor
                    ? "Mikro'ya yazılıyor — bitince Gönder açılır."
                    : "Fiyatlar Mikro'ya yazılmadı — önce YENİDEN YAZ'a basın (ya da Geri Al ile " +
                      "değişikliği geri alın). Yazılmamış fiyatla gönderilen fatura GİB'e eski " +
                      "tutarla çıkar ve geri alınamaz.";
            // In single mode the server's reason wins whenever it is non-blank; otherwise the
            // generic irreversible-send warning is shown.
            if (!KuyrukModu)
                return string.IsNullOrWhiteSpace(GibGonderGerekce)
                    ? "Faturayı e-Fatura / e-Arşiv olarak GİB'e gönderir — GERİ ALINAMAZ"
                    : GibGonderGerekce;

            // A non-blank server queue note replaces the default sentence in the Sirada, Hata,
            // Belirsiz and Iptal arms.
            var not = GibDurum?.KuyrukNot;
            // In Sirada the earlier gates may not have fired, because the helpers get the queue
            // state, so both warnings are prepended here; the default arm shows the
            // number-confirmation hint instead of the generic queue text whenever that hint is
            // non-empty.
            return KuyrukDurum switch
            {
                FaturaKuyrukDurumu.Sirada => (IadeReferansEksik
                        ? "⚠ İade edilen fatura girilmemiş — bu hâliyle gönderilmemeli. " +
                          "Sıradan çıkarıp önce girin.\n\n"
                        : string.Empty)
                    + (GibYazimBekliyor
                        ? "⚠ Fiyatlar Mikro'ya yazılmadı — bu hâliyle gönderilmemeli. Sıradan " +
                          "çıkarıp önce YENİDEN YAZ'a basın.\n\n"
                        : string.Empty)
                    + $"{(string.IsNullOrWhiteSpace(not) ? "Sırada bekliyor." : not)} "
                    + "Tekrar basarsanız sıradan çıkar.",
                FaturaKuyrukDurumu.Gonderiliyor =>
                    "Gönderim başladı — artık vazgeçilemez.",
                FaturaKuyrukDurumu.Hata =>
                    $"{(string.IsNullOrWhiteSpace(not) ? "Gönderilemedi." : not)} "
                    + "Tekrar basarsanız yeniden sıraya alınır.",
                FaturaKuyrukDurumu.Belirsiz =>
                    $"{(string.IsNullOrWhiteSpace(not) ? "Sonuç belirsiz." : not)} "
                    + "YENİDEN GÖNDERMEYİN — Mikro'dan belgenin durumuna bakın.",
                FaturaKuyrukDurumu.Iptal =>
                    string.IsNullOrWhiteSpace(not) ? "Belge iptal edilmiş." : not,
                _ => string.IsNullOrEmpty(NumaraOnayIpucu)
                    ? "Faturayı gönderim SIRASINA alır — hemen göndermez. Seride "
                      + "önceki belge gönderilip GİB numarası ERP'ye yazılınca bu da kendiliğinden gider. "
                      + "GÖNDERİM GERİ ALINAMAZ."
                    : NumaraOnayIpucu
            };
        }
    }

    /// <summary>Fatura gönderildi ama GİB numarası henüz bağlanmadı — operatör için yapılacak
    /// bir şey yok, bilgi etiketiyle söylenir.</summary>
    public bool GibNumaraBekleniyor => RolGuard.IsGelistirici() && !BelgeYok
        && GibDurum is { Bulundu: true, Gonderildi: true, Baglandi: false };

    public string GibNumaraBekleniyorIpucu
        => "Fatura GİB'e gitti. GİB numarası asenkron veriliyor; sunucu birkaç dakika içinde "
           + "kendiliğinden bağlıyor. Yapılacak bir şey yok — numara gelince bu etiket kalkar.";

    /// <summary>
    /// The success and warning variants are mutually exclusive through GibSonucUyari, and neither
    /// shows while the message is blank.
    /// </summary>
    public bool GibSonucGoster => !string.IsNullOrWhiteSpace(GibSonucMesaji);

    public bool GibSonucBasariGoster => GibSonucGoster && !GibSonucUyari;

    public bool GibSonucUyariGoster => GibSonucGoster && GibSonucUyari;

    /// <summary>İlk tıklamada operatöre gösterilen, geri alınamazlığı yazılı onay metni.</summary>
    public string GibOnayMetni
        => $"{_seri}-{_sira} numaralı fatura e-Fatura/e-Arşiv sistemine gönderilecek.\n\n"
           + "Bu işlem GERİ ALINAMAZ: belge resmî olarak GİB'e çıkar ve numarası bir daha "
           + "değiştirilemez.";

    /// <summary>
    /// GibGonderiliyor is cleared here because the actions' finally blocks reset it only while
    /// AyniBelge still matches, so a document switch could otherwise leave the button stuck in
    /// progress.
    /// </summary>
    private void GibDurumSifirla()
    {
        GibDurum = null;
        GibSonucMesaji = null;
        GibSonucUyari = false;
        GibGonderiliyor = false;
    }

    /// <summary>
    /// Lists every computed GİB property that reads GibDurum, the result fields or the queue state;
    /// a new computed property of that kind must be added here, or bound views will not refresh it.
    /// </summary>
    private void NotifyGib()
    {
        OnPropertyChanged(nameof(GibGonderGoster));
        OnPropertyChanged(nameof(GibGonderEtkin));
        OnPropertyChanged(nameof(GibGonderButonMetni));
        OnPropertyChanged(nameof(GibGonderGerekce));
        OnPropertyChanged(nameof(GibTarihGeriGidiyor));
        OnPropertyChanged(nameof(GibTarihUyariMetni));
        OnPropertyChanged(nameof(GibGonderIpucu));
        OnPropertyChanged(nameof(GibSonucGoster));
        OnPropertyChanged(nameof(GibSonucBasariGoster));
        OnPropertyChanged(nameof(GibSonucUyariGoster));
        OnPropertyChanged(nameof(GibNumaraBekleniyor));
        OnPropertyChanged(nameof(GibOnayMetni));
        OnPropertyChanged(nameof(KuyrukModu));
        OnPropertyChanged(nameof(KuyrukDurum));
        OnPropertyChanged(nameof(KuyruktaBekliyor));
        OnPropertyChanged(nameof(KuyrukKapandi));
        OnPropertyChanged(nameof(GibKuyruktaAktif));
        OnPropertyChanged(nameof(GibGonderKirmiziGoster));
        OnPropertyChanged(nameof(GibGonderMaviGoster));
        OnPropertyChanged(nameof(NumaraOnayGoster));
        OnPropertyChanged(nameof(NumaraOnayMetni));
        OnPropertyChanged(nameof(NumaraOnayIpucu));
    }

    /// <summary>GİB durumunu sunucudan tazeler; sunucuya ulaşılamıyorsa durum olduğu gibi kalır.</summary>
    private async Task GibDurumTazeleAsync(FiyatlamaDetayArg arg)
    {
        // The role check comes before any network call, which matches GibGonderGoster and
        // GibNumaraBekleniyor, both of which also require the developer role.
        if (!RolGuard.IsGelistirici())
            return; // diğer rollerde GET hiç atılmaz
        try
        {
            var durum = await _api.GetFaturaGibDurumAsync(arg.Seri, arg.Sira, default);
            // The awaited status belongs to the snapshot in arg; if the screen moved to another
            // document meanwhile, the result is discarded rather than shown on the wrong document.
            if (!AyniBelge(arg))
                return;
            GibDurum = durum;
            // This only ever sets the flag to true; the flag is cleared in BelgeSilindiIsaretle.
            if (durum.Gonderildi)
                SistemeGonderildi = true;   // kart geçmişi bu anahtara göre anlatıyor
            // The poll is started without being awaited, after every successful refresh. It
            // returns at once if one is already running or no number is awaited, so repeated
            // refreshes start at most one loop.
            _ = GibNumaraNobetiAsync(arg);
        }
        catch (OperationCanceledException) { }
        catch { }
    }

    /// <summary>GİB numarası beklenirken durumu çizelgeye göre yeniden sorar; numara bağlanınca,
    /// ekran kapanınca ya da belge değişince durur.</summary>
    private async Task GibNumaraNobetiAsync(FiyatlamaDetayArg arg)
    {
        // The flag guard also stops recursion, because each refresh inside the loop calls back
        // into this method through GibDurumTazeleAsync.
        if (_gibNobetCalisiyor || _kapandi || !GibNumaraBekleniyor)
            return;
        // The flag is set before the first await, so the nested call made by the refresh below
        // sees it and returns.
        _gibNobetCalisiyor = true;
        try
        {
            // Each entry in GibNumaraNobetCizelgesi is one wait before a re-query; when the
            // schedule is used up the loop ends, and a later refresh can start it again.
            foreach (var bekleme in GibNumaraNobetCizelgesi)
            {
                await Task.Delay(bekleme);
                // Checked after each delay, because the screen may have closed or switched
                // documents during the wait.
                if (_kapandi || !AyniBelge(arg))
                    return;
                await GibDurumTazeleAsync(arg);
                // The loop stops as soon as the refreshed status no longer shows a
                // sent-but-unlinked document.
                if (!GibNumaraBekleniyor)
                    return;
            }
        }
        finally
        {
            // Reset in finally, so an early return or an exception does not block later polls.
            _gibNobetCalisiyor = false;
        }
    }

    /// <summary>Ekran kapandığında bekleyen nöbeti bitirir.</summary>
    public void Kapat() => _kapandi = true;

    /// <summary>Açık belgenin GİB durumunu yeniden sorar.</summary>
    public Task GibDurumYenidenSorAsync()
        => _kapandi || BelgeYok ? Task.CompletedTask : GibDurumTazeleAsync(new FiyatlamaDetayArg(_seri, _sira, _cari, _tarih, null, false, false, 0));

    /// <summary>Kuyrukta bekleyeni sıradan çıkarır, değilse sıraya alır. Sunucu 409 dönerse
    /// hata gösterilmez, durum tazelenir.</summary>
    public async Task GibKuyrukAksiyonuAsync()
    {
        // Only queue mode uses this action; single mode sends through GibGonderAsync.
        if (!GibGonderEtkin || !KuyrukModu)
            return;
        // Snapshot of the open document, used by every AyniBelge check below; the trailing null,
        // false, false and 0 are the same values the other actions pass.
        var arg = new FiyatlamaDetayArg(_seri, _sira, _cari, _tarih, null, false, false, 0);
        // The direction is fixed before any await, because the refresh below changes KuyrukDurum
        // and therefore KuyruktaBekliyor.
        var cikariyoruz = KuyruktaBekliyor;
        // Setting GibGonderiliyor makes GibGonderEtkin false, which blocks a second click while
        // the request runs.
        GibGonderiliyor = true;
        GibSonucMesaji = null;
        try
        {
            if (cikariyoruz)
                await _yazmaApi.FaturaGibKuyruktanCikarAsync(_seri, _sira);
            else
                await _yazmaApi.FaturaGibKuyrugaAlAsync(new FaturaGibGonderIstekDto(_seri, _sira));
            if (!AyniBelge(arg))
                return;
            await GibDurumTazeleAsync(arg);
        }
        catch (OperationCanceledException) when (!AyniBelge(arg)) { }
        catch (Exception ex)
        {
            if (!AyniBelge(arg))
                return;
            // HTTP 409 (Conflict) is taken to mean the server's queue state already changed, so it
            // is only refreshed and no warning is shown.
            if (ApiHata.Kod(ex) == System.Net.HttpStatusCode.Conflict)
            {
                await GibDurumTazeleAsync(arg); // durum zaten değişmiş: uyarı gösterilmez
                return;
            }
            GibSonucUyari = true;
            // The prefix follows the direction chosen before the call, for example "Sıradan
            // çıkarılamadı: " followed by the error text when a queued document could not be
            // removed.
            GibSonucMesaji = (cikariyoruz ? "Sıradan çıkarılamadı: " : "Sıraya alınamadı: ") + HataBildir.Mesaj(ex, "GibKuyrukAksiyonuAsync");
        }
        finally
        {
            // The flag is left untouched when the document changed, so the new document's state is
            // not overwritten.
            if (AyniBelge(arg))
                GibGonderiliyor = false;
        }
    }

    /// <summary>Operatör numara kaymasını onaylar; 409 dönerse bilgi olarak gösterilir ve durum tazelenir.</summary>
    public async Task NumaraOnaylaAsync()
    {
        if (!NumaraOnayGoster)
            return;
        var arg = new FiyatlamaDetayArg(_seri, _sira, _cari, _tarih, null, false, false, 0);
        GibGonderiliyor = true;
        GibSonucMesaji = null;
        try
        {
            await _yazmaApi.FaturaGibNumaraOnaylaAsync(new FaturaGibGonderIstekDto(_seri, _sira));
            if (!AyniBelge(arg))
                return;
            await GibDurumTazeleAsync(arg);
        }
        catch (OperationCanceledException) when (!AyniBelge(arg)) { }
        catch (Exception ex)
        {
            if (!AyniBelge(arg))
                return;
            // A 409 here is reported as information: GibSonucUyari stays false, so the server's
            // message shows in the success style without the failure prefix.
            var yarisOldu = ApiHata.Kod(ex) == System.Net.HttpStatusCode.Conflict;
            GibSonucUyari = !yarisOldu;
            GibSonucMesaji = yarisOldu
                ? HataBildir.Mesaj(ex, "NumaraOnaylaAsync")   // "zaten kuyrukta" — bilgi
                : "Kayma onaylanamadı: " + HataBildir.Mesaj(ex, "NumaraOnaylaAsync");
            // The status is refreshed only after a conflict; for other errors it is left as it
            // was.
            if (yarisOldu)
                await GibDurumTazeleAsync(arg);
        }
        finally
        {
            if (AyniBelge(arg))
                GibGonderiliyor = false;
        }
    }

    /// <summary>Ekranda açık belgenin kuyruk bilgisini sunucudan gelen kuyruk satırıyla günceller.
    /// True = belge artık GİB'e gönderilmiş görünüyor.</summary>
    public bool KuyrukBilgisiUygula(FaturaKuyrukSatirDto satir)
    {
        // The row is ignored when the screen is closed, no status is loaded yet, or its series and
        // number differ from the open document; the series is compared case-sensitively.
        if (_kapandi || GibDurum is not { } d || satir.Sira != _sira
            || !string.Equals(satir.Seri, _seri, StringComparison.Ordinal))
            return false;

        // Nothing is assigned when all four queue fields already match. A repeated Gonderildi row
        // therefore returns false as well.
        if (d.KuyrukDurum == satir.Durum && d.KuyrukSirasi == satir.SiraNo
            && d.KuyrukNot == satir.Not && d.NumaraOnayGerekli == satir.NumaraOnayGerekli)
            return false;

        // The with expression builds a copy that changes only the four queue fields; fields such
        // as Gonderildi and Baglandi keep the values from the last server refresh.
        GibDurum = d with
        {
            KuyrukDurum = satir.Durum,
            KuyrukSirasi = satir.SiraNo,
            KuyrukNot = satir.Not,
            NumaraOnayGerekli = satir.NumaraOnayGerekli,
        };
        // True only when the row's own state is Gonderildi; other states return false even though
        // the status was updated.
        return satir.Durum == FaturaKuyrukDurumu.Gonderildi;
    }

    public async Task GibGonderAsync()
    {
        // Uses the same enable gate as the queue action, so the in-flight, return-reference and
        // unwritten-price blocks apply to direct sending too.
        if (!GibGonderEtkin)
            return;
        var arg = new FiyatlamaDetayArg(_seri, _sira, _cari, _tarih, null, false, false, 0);
        GibGonderiliyor = true;
        GibSonucMesaji = null;

        try
        {
            var sonuc = await _yazmaApi.FaturaGibGonderAsync(new FaturaGibGonderIstekDto(_seri, _sira));
            if (!AyniBelge(arg))
                return;
            // Any result that is not sent counts as a warning, including an uncertain one.
            GibSonucUyari = !sonuc.Gonderildi;
            // For an uncertain result, the do-not-resend instruction is appended to the server's
            // message.
            GibSonucMesaji = sonuc.Belirsiz
                ? $"{sonuc.Mesaj} YENİDEN GÖNDERMEYİN."
                : sonuc.Mesaj;
            if (sonuc.Gonderildi)
                SistemeGonderildi = true;   // kart geçmişi bu anahtara göre anlatıyor
            // Refreshed even after success, so the queue and link fields reflect the server.
            await GibDurumTazeleAsync(arg);
        }
        catch (OperationCanceledException) when (!AyniBelge(arg)) { }
        catch (OperationCanceledException)
        {
            // A cancellation while the same document is still open means no answer arrived, and
            // the invoice may have gone out anyway; so the user is warned and no refresh is
            // attempted.
            GibSonucUyari = true;
            GibSonucMesaji = "Sunucudan yanıt alınamadı — fatura GÖNDERİLMİŞ OLABİLİR. Yeniden "
                           + "göndermeyin; Mikro'dan belgenin durumuna bakın.";
        }
        catch (Exception ex)
        {
            if (!AyniBelge(arg))
                return;
            GibSonucUyari = true;
            GibSonucMesaji = HataBildir.Mesaj(ex, "GibGonderAsync");
            // After any other error the status is re-read, because the server may have changed it
            // before failing.
            await GibDurumTazeleAsync(arg);
        }
        finally
        {
            if (AyniBelge(arg))
                GibGonderiliyor = false;
        }
    }
    #endregion

    /// <summary>
    /// Clears every per-document view, cache and in-flight set, so nothing from the previous
    /// invoice carries over to the next one.
    /// </summary>
    private void OncekiKagidiUnut()
    {
        GibDurumSifirla();
        // Kağıt ve önbellekler önceki belgeye ait; yeni belgeye hiçbiri taşınmaz.
        KagitCizildi = false;
        // _satirlarYukleniyor is held true only for the Clear call, the same bracket that
        // BelgeSilindiIsaretle uses.
        _satirlarYukleniyor = true;
        Satirlar.Clear();
        _satirlarYukleniyor = false;
        Kirli = false;
        Revizyonlar.Clear();
        // Clearing the in-flight sets lets the new document start loads for the same stock codes.
        // The older loads still finish, but their customer and document checks drop their results.
        _fiyatListeleri.Clear();
        _fiyatListeYukleniyor.Clear();
        _listeUygulaBekleyen.Clear();
        _listeliStoklar.Clear();
        _oncekiFiyatlar.Clear();
        _oncekiFiyatYukleniyor.Clear();
        _notKurallari.Clear();
        _baglantiOtomatikBekleyen.Clear();
        GeriAlimiSifirla();
        CariNotSatirlari.Clear();
        AcikSatirGuid = null;
        VadeGunOverride = null;
        Baslik = null;
        CariNot = null;
        Kagit = null;
        OzetiYenile();
        NotifyKart();
    }

    /// <summary>Belge bulunamadı — görünüm boşaltılır ve belge yok olarak işaretlenir.</summary>
    private void BelgeSilindiIsaretle()
    {
        // Unlike OncekiKagidiUnut, this keeps GibDurum and the caches. Setting BelgeYok hides the
        // send area and the pending-number label, and turns GibDurumYenidenSorAsync into a no-op.
        _satirlarYukleniyor = true;
        Satirlar.Clear();
        _satirlarYukleniyor = false;
        Kirli = false;
        Revizyonlar.Clear();
        CariNotSatirlari.Clear();
        Baslik = null;
        CariNot = null;
        Kagit = null;
        Stoksuz = false;
        SistemeGonderildi = false;
        MikroyaYazilmis = false;
        BelgeYok = true;
        OzetiYenile();
        NotifyKart();
    }

    /// <summary>Gezinti bayraklarını yeniden bildirir.</summary>
    public void GezinmeyiTazele() => NotifyGezinme();

    /// <summary>Tek ürünün fiyat listelerini alır; önbellekteyse doğrudan satırlara uygular.
    /// Aynı stok için süren bir yükleme varsa ikinci istek atılmaz.</summary>
    private async Task FiyatListeleriYukleAsync(string stokKod)
    {
        // A blank stock code is ignored, with no fetch and no cache entry.
        if (string.IsNullOrWhiteSpace(stokKod))
            return;
        // On a cache hit the lists are applied at once to the matching rows, bypassing the batched
        // pass.
        if (_fiyatListeleri.TryGetValue(stokKod, out var onbellek))
        {
            foreach (var s in Satirlar.Where(s => s.StokKod == stokKod))
                s.ListeleriGuncelle(onbellek);
            return;
        }
        // HashSet.Add returns false when this stock is already being loaded, so a second call
        // returns instead of sending a duplicate request.
        if (!_fiyatListeYukleniyor.Add(stokKod))
            return;
        IReadOnlyList<StokFiyatListe>? guncel = null;
        // The customer and document keys are captured before the await and compared after it, to
        // detect a switch during the request.
        var cari = CariKod;
        var seri = _seri;
        var sira = _sira;
        var tarih = _tarih;
        try
        {
            guncel = await _teklif.GetStokFiyatListeleriAsync(stokKod, cari);
        }
        catch
        {
            // A failure leaves nothing cached, so a later call for this stock tries again.
            guncel = null;
        }
        // The result is kept only if the customer, series, number and date are all unchanged;
        // otherwise it is dropped.
        if (guncel != null && string.Equals(CariKod, cari, StringComparison.Ordinal)
            && string.Equals(_seri, seri, StringComparison.Ordinal) && _sira == sira
            && string.Equals(_tarih, tarih, StringComparison.Ordinal))
        {
            _fiyatListeleri[stokKod] = guncel;
            ListeUygulamasiniPlanla(stokKod); // satırlar birleştirilip tek seferde uygulanır
        }
        // Reached on every path after the await, so the stock code leaves the in-flight set even
        // when the result was dropped.
        _fiyatListeYukleniyor.Remove(stokKod);
    }

    /// <summary>Stoku bekleyenlere ekler ve toplu uygulamayı düşük öncelikle bir kez planlar.</summary>
    private void ListeUygulamasiniPlanla(string stokKod)
    {
        // The pending set merges repeated requests for one stock into a single application.
        _listeUygulaBekleyen.Add(stokKod);
        // Only one batch pass is scheduled at a time; stock codes added before it runs join that
        // pass.
        if (_listeUygulamaPlanli)
            return;
        _listeUygulamaPlanli = true;
        // The pass is queued at low priority on the UI dispatcher; if enqueueing fails, it runs
        // synchronously instead.
        if (!_ui.TryEnqueue(DispatcherQueuePriority.Low, ListeleriTopluUygula))
            ListeleriTopluUygula();
    }

    /// <summary>Bekleyen stokların fiyat listelerini satırlara tek güncellemede uygular.</summary>
    private void ListeleriTopluUygula()
    {
        // The flag is cleared first, so an application requested after this point schedules a new
        // pass.
        _listeUygulamaPlanli = false;
        // A closed screen or an empty pending set just drops the pending stock codes.
        if (_kapandi || _listeUygulaBekleyen.Count == 0)
        {
            _listeUygulaBekleyen.Clear();
            return;
        }
        // A copy is taken before clearing, so the loop reads a fixed set of stock codes.
        var bekleyenler = new HashSet<string>(_listeUygulaBekleyen);
        _listeUygulaBekleyen.Clear();
        using (Satirlar.TopluGuncelle())
        {
            foreach (var satir in Satirlar)
            {
                // Rows whose stock is not pending, or has no cached lists, keep their current
                // lists.
                if (bekleyenler.Contains(satir.StokKod) && _fiyatListeleri.TryGetValue(satir.StokKod, out var listeler))
                    satir.ListeleriGuncelle(listeler);
            }
        }
        // The automatic rules run after all pending lists are in place, not once per stock.
        OtomatikKurallariUygula();
    }

    /// <summary>Önceki fiyatları en fazla dört eşzamanlı istekle önden çeker; cari değişirse
    /// kalan istekler atılmaz.</summary>
    private async Task OncekiFiyatlariOndenCekAsync(IReadOnlyList<string> stokKodlari)
    {
        if (stokKodlari.Count == 0)
            return;

        // Throttles to four concurrent fetches; for example, ten codes start four requests while
        // six wait for a free slot.
        using var gate = new System.Threading.SemaphoreSlim(4);
        var cari = CariKod;
        await Task.WhenAll(stokKodlari.Select(async kod =>
        {
            await gate.WaitAsync();
            try
            {
                // Checked after a slot is acquired, so waiting requests are skipped once the
                // customer changes; requests already running are not stopped.
                if (!string.Equals(CariKod, cari, StringComparison.Ordinal))
                    return;
                await OncekiFiyatYukleAsync(kod);
            }
            finally
            {
                // Released in finally, so a skipped or failed fetch still frees its slot.
                gate.Release();
            }
        }));
    }

    /// <summary>Carinin bu stok için en son 6 fiyatını alır; sonuç, istek sırasında cari ya da
    /// belge değiştiyse uygulanmaz. Hata olursa boş liste önbelleğe alınır.</summary>
    public async Task OncekiFiyatYukleAsync(string stokKod)
    {
        // Both a stock code and a customer are required, because previous prices are per customer.
        if (string.IsNullOrWhiteSpace(stokKod) || string.IsNullOrWhiteSpace(CariKod))
            return;
        if (_oncekiFiyatlar.TryGetValue(stokKod, out var onbellek))
        {
            SatirlaraOncekiFiyatBas(stokKod, onbellek);
            return;
        }
        // HashSet.Add returns false while the same stock is being fetched, so no duplicate request
        // is sent.
        if (!_oncekiFiyatYukleniyor.Add(stokKod))
            return; // aynı stok zaten çekiliyor
        var cari = CariKod;
        var seri = _seri;
        var sira = _sira;
        var tarih = _tarih;
        IReadOnlyList<OncekiFiyatDto> liste;
        try
        {
            // Requests at most 6 previous prices for this customer and stock, passing the
            // document's series, number and date.
            liste = await _api.GetFiyatlandirmaOncekiFiyatAsync(cari, stokKod, seri, sira, tarih, 6);
        }
        catch
        {
            // A failed call becomes an empty list, which is cached below, so that stock is not
            // fetched again until the cache is cleared.
            liste = Array.Empty<OncekiFiyatDto>();
        }
        // Removed before the staleness check, so a dropped result still frees the stock for a
        // later fetch.
        _oncekiFiyatYukleniyor.Remove(stokKod);
        // If the customer or any document key changed during the call, the result is neither
        // cached nor shown.
        if (!string.Equals(CariKod, cari, StringComparison.Ordinal)
            || !string.Equals(_seri, seri, StringComparison.Ordinal) || _sira != sira
            || !string.Equals(_tarih, tarih, StringComparison.Ordinal))
            return;
        _oncekiFiyatlar[stokKod] = liste;
        SatirlaraOncekiFiyatBas(stokKod, liste);
    }

    private void SatirlaraOncekiFiyatBas(string stokKod, IReadOnlyList<OncekiFiyatDto> liste)
    {
        foreach (var s in Satirlar.Where(s => s.StokKod == stokKod))
        {
            // The count is set from the same list every time, so the two row fields never
            // disagree.
            s.OncekiFiyatSayisi = liste.Count;
            s.OncekiFiyatListe = liste;
        }
    }

    /// <summary>Önbellekteki önceki fiyatlar; henüz yüklenmemiş stok için boş liste.</summary>
    public IReadOnlyList<OncekiFiyatDto> OncekiFiyatlar(string stokKod)
        => _oncekiFiyatlar.TryGetValue(stokKod, out var onbellek)
            ? onbellek
            : Array.Empty<OncekiFiyatDto>();
}
