/*
 * Two handlers on the customer-account page, each taking its PortalHesapSatiri row from the
 * clicked element's Tag and returning at once without one. Adding a tax number validates and trims
 * the view model's text box and clears it. It then picks a default name, opens the customer dialog
 * and reloads the list after a success. Setting the installment ceiling builds its explanation
 * from the active centre's default ceiling, opens the ceiling dialog for the row and reloads the
 * list after a success.
 */
using System.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.ApplicationModel.DataTransfer;

namespace MineDor.Desktop.Views;

public sealed partial class MusteriHesapPage : Page, IGeriIsteyenSayfa
{
    private async void VergiNoEkle_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not PortalHesapSatiri satir)
        {
            return;
        }

        string vergiNo = ViewModel.VergiNoKutu;
        // Validation sees the untrimmed text; the trim happens only after it passes.
        if (!ViewModel.VergiNoDegerlendir(vergiNo))
        {
            return;
        }

        vergiNo = vergiNo.Trim();
        string? vergiNoKontrol = ViewModel.VergiNoLookupAyiklanmis(vergiNo);
        // The box is cleared before the dialog is awaited, so the entered number does not stay in
        // it whatever the dialog returns.
        ViewModel.VergiNoKutu = string.Empty;

        // A non-empty default name from the view model wins; otherwise the name comes from the
        // first search result whose tax number matches exactly by ordinal comparison, or is null
        // if none does.
        string? varsayilanAd = ViewModel.MusteriVarsayilanAdi is { Length: > 0 } ad
            ? ad
            : ViewModel.AramaSonucu.FirstOrDefault(c => string.Equals(c.VergiNo, vergiNo, StringComparison.Ordinal))?.Ad;

        string? kaynak = ViewModel.DestekteAlanAdiKaynagi;
        string? sorumlulukKodu = ViewModel.DestekteeSorumlulukMerkeziKodu;
        string? sorumlulukAdi = ViewModel.DestekteeSorumlulukMerkeziAdi;

        bool sonuc = await AnaWindow.XamlRoot.ShowMusteriDialogAsync(
            "Hesaba müşteri ekle",
            "Bu mГғВјeynin hesabГ„Вұna aГғВ§Г„Вұkken mГғВјЕҹteri olarak eklenir.",
            ApiConfiguration.BaseUrlOrEmpty,
            ViewModel.ApiToken ?? string.Empty,
            istemciVergiNo: vergiNo,
            lookupVergiNo: vergiNoKontrol,
            varsayilanAd: varsayilanAd,
            destekteGorunur: kaynak is not null,
            destekteAlanAdiKaynagi: kaynak,
            sorumlulukMerkeziKodu: sorumlulukKodu,
            sorumlulukMerkeziAdi: sorumlulukAdi,
            panoyaEkleUzakHesapIaliIcin: ViewModel.AcikHesapId);
        // After a successful dialog, a tax number read through Panodan ends the handler without
        // reloading the list.
        string? panoyaEklenenVergiNo = sonuc ? Panodan.KayitliVergiNo() : null;
        if (panoyaEklenenVergiNo is not null)
        {
            return;
        }

        if (sonuc)
        {
            await ViewModel.ListeYukleAsync(zorla: true);
        }
        else
        {
            // The failure message is skipped when the view model's Sonuc is this very row,
            // compared by reference.
            if (!ReferenceEquals(ViewModel.Sonuc, satir))
            {
                ViewModel.BilgiMesajiGoster(
                    "Bu vergi numarası eklenemedi. Vergi numarası KOBİ Müşterileri kapsamındaki bir müşteriye ait olmalıdır.");
            }
        }
    }

    private async void TaksitTavani_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not PortalHesapSatiri satir)
        {
            return;
        }

        StringBuilder aciklama = new("Bu hesabın yeni satışlarında karttan peşin düşülecek en düşük tutarı ayarlarsınız.");
        // The explanation branches on whether the active centre has a default ceiling: with one,
        // that amount is named; without one, an empty field means no ceiling at all.
        if (ViewModel.AktifMerkezi?.DefaultFaizliMinTaksitTutari is decimal merkezTavani)
        {
            aciklama.Append(" Müşteri üzerinde tavan yoksa sorumluluk merkezinin ")
                . Append(merkezTavani.ToString("N0", TRCulture.Yeni))
                . Append(" ₺ değeri kullanılır.");
        }
        else
        {
            aciklama.Append(" Boş bırakılırsa tavan hiç uygulanmaz.");
        }

        bool sonuc = await AnaWindow.XamlRoot.ShowTaksitTavaniDialoguAsync(
            apiBaseUrl: ApiConfiguration.BaseUrlOrEmpty,
            authToken: ViewModel.ApiToken ?? string.Empty,
            target: new MineDor.Desktop.Models.TaksitTavaniHedefi(
                MineDor.Desktop.Models.TaksitTavaniHedefTipi.Musteri,
                satir.Id,
                satir.Ad,
                hesabaSorManuel: true,
                aciklamaMetni: aciklama.ToString(),
                varsayilanTutar: ViewModel.GecerliTaksitTavani(satir.FaizliMinTaksitTutari)),
            gecerliKayitEditor: false,
            musteriSecUi: null);
        // Only a true dialog result forces a reload; a cancelled dialog leaves the list as it was.
        if (sonuc)
        {
            await ViewModel.ListeYukleAsync(zorla: true);
        }
    }
}
