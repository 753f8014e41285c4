/*
 * Price and confirmation dialogs for the paper surface: per-outlet pricing for collector items,
 * cost plus percent for unpriced items, confirming a GİB number shift, cancelling an approval, and
 * a warning when zero-price items block approval. Each handler first asks the view model whether
 * the action applies. It then shows a ContentDialog on this control's XamlRoot and calls the view
 * model only after the primary button. Results are reported through Vm.BilgiMesaji. The
 * approval-cancel and unpriced-warning paths share _jestDiyaloguAcik, so neither opens while the
 * other's dialog is up.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using MineDor.Desktop.Controls;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl
{
    /// <summary>
    /// With no collector lines no dialog opens. A null decision from SorAsync means the user
    /// cancelled, and nothing changes.
    /// </summary>
    private async void KollektorAgizFiyati_Click(object sender, RoutedEventArgs e)
    {
        var satirlar = Vm.KollektorSatirlari;
        if (satirlar.Count == 0)
            return;

        var karar = await KollektorDiyalogu.SorAsync(XamlRoot, satirlar, KollektorOnizlemeSatiri);
        if (karar is null)
            return;

        // A zero or negative per-outlet price counts as not entered, so nothing is written.
        if (karar.AgizBasiFiyat <= 0m)
        {
            Vm.BilgiMesaji = "Ağız başı fiyat girilmedi — hiçbir kaleme yazılmadı.";
            return;
        }

        // The returned count decides the message. When KdvDahil is set, the message adds that VAT
        // was separated from the entered price.
        int yazilan = Vm.KollektorAgizFiyat(karar);
        Vm.BilgiMesaji = yazilan <= 0
            ? "Ağız sayısı okunabilen kollektör kalemi bulunamadı."
            : $"{yazilan} kollektör kalemine ağız başı fiyat yazıldı"
              + (karar.KdvDahil ? " (KDV ayrıldı)" : "")
              + " · toplu iskonto bu kalemleri atlar.";
    }

    private async void MaliyetUstu_Click(object sender, RoutedEventArgs e)
    {
        // MaliyetUstuDiyalogu holds the lines, input box and preview panel, so its own handlers
        // can reach them after this method builds the controls.
        var durum = new MaliyetUstuDiyalogu { satirlar = Vm.MaliyetUstuSatirlari };
        if (durum.satirlar.Count == 0)
            return;

        durum.yuzdeKutusu = new TextBox { Header = "Maliyetin üstüne kâr (%)", PlaceholderText = "0", MinWidth = 150 };
        // Selecting all on focus lets the first keystroke replace the old percentage.
        durum.yuzdeKutusu.GotFocus += (s, _) => ((TextBox)s).SelectAll();
        var ozet = new TextBlock { FontSize = 12, FontWeight = FontWeights.SemiBold, Opacity = 0.85 };
        durum.onizleme = new StackPanel { Spacing = 2 };

        // For example, 5 lines of which 3 have a known cost give "3 kalem yazılacak · 2 kalem
        // atlanacak". If every cost is known, only the count is shown.
        int yazilacak = durum.satirlar.Count(k => k.MaliyetBilinir);
        int atlanacak = durum.satirlar.Count - yazilacak;
        ozet.Text = atlanacak == 0
            ? $"{yazilacak} fiyatsız kalem"
            : $"{yazilacak} kalem yazılacak · {atlanacak} kalem atlanacak (maliyeti bilinmiyor)";

        // The handler is attached and Onizle called before the dialog is built, so the preview is
        // filled at once and follows each edit.
        durum.yuzdeKutusu.TextChanged += durum.YuzdeKutusu_TextChanged;
        durum.Onizle();

        var icerik = new StackPanel { Spacing = NotBosluk, MinWidth = 420 };
        icerik.Children.Add(new TextBlock
        {
            Text = "Fiyatı boş kalemlere birim fiyat = maliyet + yazdığın yüzde olarak yazılır. Yüzde net fiyata uygulanır; satırdaki iskontolar sıfırlanır.",
            FontSize = 12,
            Opacity = 0.75,
            TextWrapping = TextWrapping.Wrap
        });
        icerik.Children.Add(durum.yuzdeKutusu);
        icerik.Children.Add(ozet);
        icerik.Children.Add(new ScrollViewer
        {
            MaxHeight = 240,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Content = durum.onizleme
        });

        var pencere = DiyalogStili.ButonDili(new ContentDialog
        {
            Title = "Maliyet + % — Fiyatsız Kalemler",
            Content = icerik,
            PrimaryButtonText = "Uygula",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        }, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
        // Pencere_Opened is attached before ShowAsync so it runs when the dialog appears.
        pencere.Opened += durum.Pencere_Opened;
        if (await pencere.ShowAsync() != ContentDialogResult.Primary)
            return;

        // The text is checked for blank after Yuzde() is read. A blank box aborts, so no
        // percentage is applied when none was typed.
        decimal yuzde = durum.Yuzde();
        if (string.IsNullOrWhiteSpace(durum.yuzdeKutusu.Text))
        {
            Vm.BilgiMesaji = "Yüzde girilmedi — hiçbir kaleme yazılmadı.";
            return;
        }

        int yazilan = Vm.MaliyetUstuUygula(yuzde);
        // This count is read after applying and is reported as the lines whose cost is unknown.
        int kalan = Vm.MaliyetUstuSatirlari.Count;
        // Turkish formatting with at most two decimals: 12.5 gives "12,5" and 20 gives "20".
        string yuzdeMetni = yuzde.ToString("0.##", CultureInfo.GetCultureInfo("tr-TR"));
        Vm.BilgiMesaji = yazilan > 0
            ? $"{yazilan} kaleme maliyet + %{yuzdeMetni} fiyatı yazıldı"
              + (kalan > 0 ? $" · {kalan} kalemin maliyeti bilinmiyor, elle fiyatla." : ".")
            : "Maliyeti bilinen fiyatsız kalem bulunamadı.";
    }

    /// <summary>
    /// Runs only when the view model shows a number mismatch. Close is the default button and the
    /// primary is styled as destructive, so Enter does not confirm the shift.
    /// </summary>
    private async void NumaraOnay_Click(object sender, RoutedEventArgs e)
    {
        if (!Vm.NumaraOnayGoster)
            return;

        var pencere = new ContentDialog
        {
            Title = "GİB numarası tutmuyor",
            Content = new TextBlock { Text = Vm.NumaraOnayMetni, TextWrapping = TextWrapping.Wrap },
            PrimaryButtonText = "Kaymayı onayla",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        var sonuc = await DiyalogStili.ButonDili(pencere, DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync();
        if (sonuc != ContentDialogResult.Primary)
            return;

        await Vm.NumaraOnaylaAsync();
    }

    private async Task OnayIptalSorAsync()
    {
        // The flag blocks a second dialog from a repeated gesture. The finally block clears it
        // even if the dialog or the cancel call throws.
        if (_jestDiyaloguAcik || !Vm.OnayIptalEdilebilir)
            return;

        _jestDiyaloguAcik = true;
        try
        {
            var pencere = new ContentDialog
            {
                Title = "Onayı iptal et",
                Content = Vm.KartSeriSira
                    + " kağıdının ONAY DAMGASI geri alınacak; kağıt yeniden düzenlenebilir hâle dönecek ve listede “Bekleyen” kovasına düşecek.\n\n"
                    + "Fiyatlar OLDUĞU GİBİ KALIR — Mikro'ya hiçbir şey yazılmaz, hiçbir değişiklik geri alınmaz. Yalnızca onay iptal edilir.",
                PrimaryButtonText = "Onayı iptal et",
                CloseButtonText = "Vazgeç",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = XamlRoot
            };
            var sonuc = await DiyalogStili.ButonDili(pencere, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync();
            if (sonuc != ContentDialogResult.Primary)
                return;

            await Vm.OnayIptalEtAsync();
        }
        finally
        {
            _jestDiyaloguAcik = false;
        }
    }

    private async void Onayla_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // Acts only when the unpriced warning applies. It is skipped after a long press has fired,
        // so that gesture is not followed by this warning.
        if (!Vm.FiyatsizUyarisiAcilir)
            return;
        if (_uzunBasmaTetiklendi || _jestDiyaloguAcik)
            return;

        // Marking the tap handled keeps the approve action from going ahead while items are
        // unpriced.
        e.Handled = true;
        _jestDiyaloguAcik = true;
        try
        {
            try
            {
                var pencere = new ContentDialog
                {
                    Title = "Onaylanamaz",
                    Content = Vm.OnaylamadanYazilabilir
                        ? "Birim fiyatı sıfır olan ürünleri fiyatlandırın.\n\nGirdiğiniz fiyatları onaylamadan kaydetmek için Onayla düğmesine uzun basın (ya da sağ tık)."
                        : "Birim fiyatı sıfır olan ürünleri fiyatlandırın.",
                    CloseButtonText = "Tamam",
                    XamlRoot = XamlRoot
                };
                // Any exception from showing the dialog is swallowed, so the flag is reset and
                // highlighting still runs.
                await DiyalogStili.ButonDili(pencere, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync();
            }
            catch (Exception)
            {
            }
        }
        finally
        {
            _jestDiyaloguAcik = false;
        }

        // After the dialog closes, the zero-price items are highlighted.
        FiyatsizlariVurgula();
    }
}
