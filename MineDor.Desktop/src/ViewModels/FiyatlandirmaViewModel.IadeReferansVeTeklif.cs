/*
 * Two actions on the open pricing sheet live here: writing the return-invoice reference to Mikro,
 * and reading offer prices and applying them to line items. Each network method captures the
 * current document key (series, sequence, account, date) before awaiting. After the await it
 * checks that key with AyniBelge, so a late response never alters a sheet the user has since
 * switched to. Failures come back as result records carrying user messages, except caller
 * cancellation in TeklifIskontolariAsync, which is rethrown. Choosing an offer changes only local
 * state: it records an undo point, applies the price and marks the sheet dirty.
 */
using System.Net;
using System.Net.Http;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Refit;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Core.Fiyatlama;
using Microsoft.UI.Dispatching;
using MineDor.Core.Util;
using MineDor.Core.Zaman;
using MineDor.Desktop.Views;
using Windows.System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace MineDor.Desktop.ViewModels;

public sealed partial class FiyatlandirmaViewModel
{
    /// <summary>İade edilen fatura numarası ve tarihini Mikro'ya yazar; kart aynı belgedeyse kağıt güncellenir.</summary>
    public async Task<IadeReferansSonucu> IadeReferansKaydetAsync(string no, DateOnly? tarih)
    {
        if (!IadeReferansDuzenlenebilir)
            return new IadeReferansSonucu(false, "Bu faturanın iade edilen fatura bilgisi değiştirilemez.");
        // Input is validated against today and the document's own date before any network call; an
        // invalid entry returns its error without writing anything.
        var girdi = IadeReferansGirdisi.Degerlendir(no, tarih, TrZaman.Bugun(), IadeBelgeTarihi);
        if (!girdi.Gecerli)
            return new IadeReferansSonucu(false, girdi.Hata);
        var arg = new FiyatlamaDetayArg(_seri, _sira, _cari, _tarih);
        try
        {
            // When girdi.Temizle is set the number goes out as null, clearing the reference; the
            // date goes out as an ISO string only if one was given.
            var yanit = await _yazmaApi.IadeReferansYazAsync(new IadeReferansIstekDto
            {
                Seri = _seri,
                Sira = _sira,
                CariKod = _cari,
                Tarih = _tarih,
                IadeFaturaNo = girdi.Temizle ? null : girdi.No,
                IadeFaturaTarihi = girdi.Tarih is DateOnly t ? IadeReferansGirdisi.Iso(t) : null,
            });
            // The server write has already succeeded here; if the user moved to another document
            // meanwhile, the local sheet is left alone but success is still returned.
            if (AyniBelge(arg) && Kagit is { } kagit)
            {
                // Displayed values come from the server response, not the input; a blank returned
                // number clears both number and date, while Iade stays true.
                var noYok = string.IsNullOrWhiteSpace(yanit.IadeFaturaNo);
                Kagit = kagit with
                {
                    Iade = true,
                    IadeFaturaNo = noYok ? null : yanit.IadeFaturaNo,
                    IadeFaturaTarihi = noYok ? null : yanit.IadeFaturaTarihi,
                };
                BilgiMesaji = string.IsNullOrWhiteSpace(yanit.Mesaj) ? "İade edilen fatura Mikro'ya yazıldı." : yanit.Mesaj;
                NotifyKart();
            }
            return new IadeReferansSonucu(true, null);
        }
        catch (OperationCanceledException)
        {
            // A timeout does not prove the write failed, hence the advice to reopen the sheet and
            // check.
            return new IadeReferansSonucu(false, "Sunucu zamanında yanıt vermedi. Kayıt yapılmış olabilir; kağıdı yeniden açıp iade edilen fatura alanını kontrol edin.");
        }
        catch (Exception e)
        {
            // A 404 with an empty body is reported as the server not yet supporting this write;
            // every other error is formatted by HataBildir.Mesaj.
            return new IadeReferansSonucu(false,
                e is ApiException { StatusCode: HttpStatusCode.NotFound } api && string.IsNullOrWhiteSpace(api.Content)
                    ? "İade edilen fatura kaydı bu sunucuda henüz yok (HTTP 404) — sunucu güncellenmeli."
                    : HataBildir.Mesaj(e));
        }
    }

    /// <summary>Teklife bağla penceresi: aynı belgenin adaylarının iskonto özetleri, SipGuid'e göre.</summary>
    public async Task<IReadOnlyDictionary<string, TeklifFiyatAktarimi.Ozet>> TeklifIskontolariAsync(
        IReadOnlyList<TeklifAdayiDto> adaylar, CancellationToken ct = default)
    {
        // SipGuid keys match case-insensitively.
        var sonuc = new Dictionary<string, TeklifFiyatAktarimi.Ozet>(StringComparer.OrdinalIgnoreCase);
        if (adaylar.Count == 0) return sonuc;
        // Kalemler ilk adayın belgesinden bir kez okunur; her aday SipGuid anahtarıyla eşlenir.
        var ilk = adaylar[0];
        try
        {
            // All candidates are assumed to share the first candidate's document; a blank series
            // is sent as a single space, otherwise it is trimmed.
            var kalemler = await _api.GetTeklifKalemleriAsync(string.IsNullOrWhiteSpace(ilk.Seri) ? " " : ilk.Seri.Trim(), ilk.Sira, ct);
            foreach (var aday in adaylar)
            {
                // A candidate with no matching line gets no entry, so callers must expect missing
                // keys.
                var satir = TeklifSatiriBul(kalemler.Satirlar, aday);
                if (satir is not null)
                    sonuc[aday.SipGuid] = TeklifFiyatAktarimi.Ozetle((decimal)satir.BirimFiyat.GetValueOrDefault(), TeklifOranlari(satir));
            }
        }
        catch when (ct.IsCancellationRequested) { throw new OperationCanceledException(ct); }
        catch { /* okunamadı: özet yok */ }
        // After a non-cancellation failure this holds only the summaries collected before it,
        // often none.
        return sonuc;
    }

    /// <summary>Seçilen teklif adayının fiyatını kaleme uygular. Teklife bağ bekletilir; kağıt onaylanınca yazılır.</summary>
    public async Task<TeklifBaglaSonucu> TeklifSecAsync(FiyatlamaSatirGirdi satir, TeklifAdayiDto aday)
    {
        if (!satir.TeklifBaglanabilir)
            return new TeklifBaglaSonucu(false, "Bu kalem teklife bağlanamaz (kağıt kilitli ya da kalemin zaten teklifi var).");
        var arg = new FiyatlamaDetayArg(_seri, _sira, _cari, _tarih); // yanıt geldiğinde hâlâ aynı kağıtta mıyız
        try
        {
            var dok = string.IsNullOrWhiteSpace(aday.Seri) ? " " : aday.Seri.Trim();
            var kalemler = await _api.GetTeklifKalemleriAsync(dok, aday.Sira);
            // If the sheet changed, the row was removed, or it became unlinkable during the await,
            // nothing is changed and success is returned with no message.
            if (!AyniBelge(arg) || !Satirlar.Contains(satir) || !satir.TeklifBaglanabilir)
                return new TeklifBaglaSonucu(true, null);
            var satirDto = TeklifSatiriBul(kalemler.Satirlar, aday);
            if (satirDto is null)
                return new TeklifBaglaSonucu(false, $"{aday.TeklifNo} teklifinde bu satır bulunamadı (teklif değişmiş olabilir). Listeyi yeniden açın.");
            // Coz may return null with a reason in neden; the link is still applied and the row
            // keeps its current price.
            var karar = TeklifFiyatAktarimi.Coz((decimal)satirDto.BirimFiyat.GetValueOrDefault(), TeklifOranlari(satirDto), out var neden);
            // The undo point is taken before the row is mutated, so undo restores its pre-link
            // state.
            GeriAlimNoktasiKaydet("teklife bağla", [satir]);
            satir.TeklifBagiBekletUygula(new FiyatlamaSatirGirdi.TeklifBagi(aday.SipGuid, aday.Seri, aday.Sira), karar);
            // Marking dirty, refreshing the summary and raising YazilacakDegisiklikVar lets the
            // approval flow pick up the pending link.
            Kirli = true;
            OzetiYenile();
            OnPropertyChanged(nameof(YazilacakDegisiklikVar));
            BilgiMesaji = karar is null
                ? $"{aday.TeklifNo} teklifi seçildi ama fiyatı uygulanamadı ({neden}); kalemin fiyatı olduğu gibi kaldı. Teklife bağ, kağıdı Onayladığınızda yazılır."
                : $"{aday.TeklifNo} teklifinin fiyatı uygulandı ({TeklifFiyatMetni(karar)}). Teklife bağ, kağıdı Onayladığınızda yazılır.";
            return new TeklifBaglaSonucu(true, null);
        }
        catch (OperationCanceledException)
        {
            // Nothing was changed before this point, so retrying only repeats the read.
            return new TeklifBaglaSonucu(false, "Teklifin fiyatı zamanında gelmedi. Yeniden deneyin.");
        }
        catch (Exception e)
        {
            return new TeklifBaglaSonucu(false, "Teklifin fiyatı okunamadı: " + HataBildir.Mesaj(e));
        }
    }
}
