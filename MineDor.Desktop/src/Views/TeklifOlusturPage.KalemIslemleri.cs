/*
 * Drives the item grid of the quote-creation page: row hover colours, paste and Up/Down moves
 * between matching cells, automatic column widths, and click handlers that open pricing dialogs or
 * go to stock, customer and follow-up pages. Cells are found by walking the visual tree under a
 * row's item container and matching a TextBox's Tag string to a field key. Column widths are
 * measured with the single shared _kolonOlcer text block, one string at a time. When a quote has
 * been created, navigation is queued on the dispatcher and either switches the embedded view to
 * tab 1 or replaces the current page.
 */
#pragma warning disable CA1416

using System;
using System.Collections.Specialized;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.Foundation;
using Windows.System;

namespace MineDor.Desktop.Views;

public sealed partial class TeklifOlusturPage : Page
{
    /// <summary>
    /// Walks up from d toward kok and returns true as soon as d or any ancestor below kok is a
    /// button, text box or combo box. It stops without a match at kok or at the tree root, and a
    /// null d gives false.
    /// </summary>
    private static bool KendiIsiOlan(DependencyObject? d, DependencyObject kok)
    {
        for (; d is not null && d != kok; d = VisualTreeHelper.GetParent(d))
        {
            if (d is ButtonBase or TextBox or ComboBox) return true;
        }
        return false;
    }

    private void Satir_PointerEntered(object sender, PointerRoutedEventArgs e)
    {
        // Only Grid senders change colour; the exit handler puts back SatirZeminYok.
        if (sender is Grid satir) satir.Background = TemaFircalari.IncelikliZemin;
    }

    private void Satir_PointerExited(object sender, PointerRoutedEventArgs e)
    {
        if (sender is Grid satir) satir.Background = SatirZeminYok;
    }

    private void BirimFiyat_Paste(object sender, TextControlPasteEventArgs e)
    {
        if (sender is not TextBox tb || tb.DataContext is not TeklifSatirGirdi satir) return;
        // The default paste inserts the text, and the row's VAT split then runs on the pasted value.
        e.Handled = false;
        // Splitting and selecting are deferred to the dispatcher so they run after the paste
        // handling has finished with the box.
        DispatcherQueue.TryEnqueue(() =>
        {
            // The box text is copied into the row before KdvAyir, so the split works on what was
            // pasted; SelectAll then lets the next keystroke replace the whole value.
            satir.BirimFiyatText = tb.Text;
            satir.KdvAyir();
            tb.SelectAll();
        });
    }

    private void Hucre_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Only Up and Down are handled here; every other key passes through to the box untouched.
        if (e.Key is not (VirtualKey.Up or VirtualKey.Down)) return;
        if (sender is not TextBox tb || tb.Tag is not string alan) return;
        if (tb.DataContext is not TeklifSatirGirdi satir) return;

        var index = ViewModel.Satirlar.IndexOf(satir);
        if (index < 0) return;

        // The target is the cell with the same Tag in the row above or below, so a move from a
        // quantity cell lands on the next row's quantity cell.
        var hedef = HucreBul(e.Key == VirtualKey.Down ? index + 1 : index - 1, alan);
        if (hedef is null)
        {
            // At the top or bottom edge there is no target cell. Only Down from field "M" on the
            // last row is taken over, and it moves focus to StokEkleBox; otherwise the key is left
            // unhandled.
            if (e.Key == VirtualKey.Down && alan == "M")
            {
                e.Handled = true;
                StokEkleBox.Focus(FocusState.Keyboard);
            }
            return;
        }

        e.Handled = true;
        hedef.Focus(FocusState.Keyboard);
    }

    private TextBox? HucreBul(int satirIndex, string alan)
    {
        // An out-of-range index returns null, and ContainerFromIndex also gives null for a row
        // whose container is not realized, so such a move does nothing.
        if (satirIndex < 0 || satirIndex >= ViewModel.Satirlar.Count) return null;
        var kapsayici = KalemlerItems.ContainerFromIndex(satirIndex);
        if (kapsayici is null) return null;
        return AlanTextBoxBul(kapsayici, alan);
    }

    /// <summary>
    /// Depth-first search: each child is checked and then searched fully before its next sibling,
    /// and the first TextBox whose Tag equals alan is returned.
    /// </summary>
    private static TextBox? AlanTextBoxBul(DependencyObject kok, string alan)
    {
        var adet = VisualTreeHelper.GetChildrenCount(kok);
        for (var i = 0; i < adet; i++)
        {
            var cocuk = VisualTreeHelper.GetChild(kok, i);
            if (cocuk is TextBox tb && tb.Tag as string == alan) return tb;
            var bulunan = AlanTextBoxBul(cocuk, alan);
            if (bulunan is not null) return bulunan;
        }
        return null;
    }

    private void KalemlerKolonSifirla(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Only a Reset of the collection clears the layout; adds and removes leave the current
        // widths in place.
        if (e.Action == NotifyCollectionChangedAction.Reset
            && Resources["TeklifKolonlar"] is TeklifKolonDuzeni duzen)
        {
            duzen.Sifirla();
        }
    }

    private void KalemlerKolonGuncelle(object? sender, EventArgs e)
    {
        if (Resources["TeklifKolonlar"] is not TeklifKolonDuzeni duzen) return;

        // Each column starts at the width of its header at size 12, plus BaslikPay for the
        // editable columns. Row values, measured at size 13 plus the chrome of their box, can only
        // widen it. Example: if "Miktar" measures 40 and one row's MiktarText measures 55, the
        // width becomes max(40 + BaslikPay, 55 + KutuKrom).
        var kod = OlcMetin("Stok Kodu", 12, false);
        var ad = OlcMetin("Stok Adı", 12, false);
        var miktar = OlcMetin("Miktar", 12, false) + BaslikPay;
        var liste = OlcMetin("Liste", 12, false) + BaslikPay;
        var fiyat = OlcMetin("B.Fiyat", 12, false) + BaslikPay;
        // All three discount columns start from the widest of the three discount headers, so they
        // begin with equal widths.
        var iskBaslik = Math.Max(OlcMetin("İsk1 %", 12, false),
            Math.Max(OlcMetin("İsk2 %", 12, false), OlcMetin("İsk3 %", 12, false))) + BaslikPay;
        var isk1 = iskBaslik;
        var isk2 = iskBaslik;
        var isk3 = iskBaslik;

        foreach (var satir in ViewModel.Satirlar)
        {
            kod = Math.Max(kod, OlcMetin(satir.StokKod, 13, false));
            ad = Math.Max(ad, OlcMetin(satir.StokIsim, 13, true));
            miktar = Math.Max(miktar, OlcMetin(satir.MiktarText, 13, false) + KutuKrom);
            fiyat = Math.Max(fiyat, OlcMetin(satir.BirimFiyatText, 13, false) + KutuKrom);
            isk1 = Math.Max(isk1, OlcMetin(satir.Iskonto1Text, 13, false) + IskKrom);
            isk2 = Math.Max(isk2, OlcMetin(satir.Iskonto2Text, 13, false) + IskKrom);
            isk3 = Math.Max(isk3, OlcMetin(satir.Iskonto3Text, 13, false) + IskKrom);
            // The match text is measured bold when no list selector is shown. ListeKrom is added
            // when the selector is shown, and a flat 6 when it is not.
            liste = Math.Max(liste, OlcMetin(satir.EslesmeMetni, 12, !satir.ListeSeciciGoster)
                + (satir.ListeSeciciGoster ? ListeKrom : 6));
        }

        // Code and name get a fixed 16 added here; the other widths are passed on as measured.
        duzen.KodAyarla(kod + 16);
        duzen.AdAyarla(ad + 16);
        duzen.OlculenleriAyarla(miktar, liste, fiyat, isk1, isk2, isk3);
    }

    private double OlcMetin(string? metin, double fontSize, bool kalin)
    {
        _kolonOlcer.Text = metin ?? string.Empty;
        _kolonOlcer.FontSize = fontSize;
        _kolonOlcer.FontWeight = kalin ? FontWeights.SemiBold : FontWeights.Normal;
        // Measuring against infinite space gives the natural one-line width of the text. A null
        // string is measured as empty.
        _kolonOlcer.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
        return _kolonOlcer.DesiredSize.Width;
    }

    private void OnOlusturmaTamamlandi(object? sender, EventArgs e)
    {
        var olusturulan = ViewModel.Olusturulan;
        if (olusturulan is null) return;

        // The payment method is read before queuing, so the queued work uses the value as it was
        // when creation finished.
        var odemeSekli = OdemeSekliniOku();
        DispatcherQueue.TryEnqueue(() =>
        {
            var arg = new TeklifKalemleriArg(olusturulan.Seri, olusturulan.Sira, null, true, odemeSekli);
            var nav = App.Services.GetRequiredService<INavigationService>();
            // In embedded mode tab 1 is selected and the items page is pushed normally. Otherwise
            // the items page replaces the current page in navigation.
            if (_gomulu is { } gomulu)
            {
                gomulu.SekmeSec(1);
                nav.Navigate<TeklifKalemleriPage>(arg);
                return;
            }
            nav.NavigateAndRemoveCurrent<TeklifKalemleriPage>(arg);
        });
    }

    /// <summary>
    /// Kollektör kalemlerine ağız başı fiyat: kâğıttaki diyalogla tutar sorulur, tutar her kalemin
    /// ağız sayısıyla çarpılıp birim fiyat olarak yazılır; ağız sayısı okunamayan kalem atlanır.
    /// </summary>
    private async void Kollektor_Click(object sender, RoutedEventArgs e)
    {
        // Only the Kalem of each collector line is passed to the dialog, together with the builder
        // for its preview rows.
        var satirlar = ViewModel.KollektorSatirlari().Select(x => x.Kalem).ToList();
        // With no collector lines there is nothing to price, so no dialog is shown.
        if (satirlar.Count == 0) return;
        var karar = await KollektorDiyalogu.SorAsync(XamlRoot, satirlar, KollektorOnizlemeSatiri);
        // A null answer means the dialog was dismissed, and nothing is written.
        if (karar is null) return;

        var yazilan = ViewModel.KollektorFiyatUygula(karar);
        // The message is chosen in order: a price of zero or less first, then zero lines written,
        // and otherwise the count, noting when VAT was split out.
        ViewModel.Mesaj = karar.AgizBasiFiyat <= 0m
            ? "Ağız başı fiyat girilmedi — hiçbir kaleme yazılmadı."
            : yazilan <= 0
                ? "Ağız sayısı okunabilen kollektör kalemi bulunamadı."
                : $"{yazilan} kollektör kalemine ağız başı fiyat yazıldı" + (karar.KdvDahil ? " (KDV ayrıldı)." : ".");
    }

    /// <summary>
    /// Fiyatı girilmiş bütün kalemlere aynı üç iskonto kademesi: kâğıttaki toplu iskonto diyaloğunun
    /// kademe kutuları sorulur; boş kutu sıfır sayılır.
    /// </summary>
    private async void TopluIskonto_Click(object sender, RoutedEventArgs e)
    {
        // When TopluIskontoVar is false the button does nothing and no dialog opens.
        if (!ViewModel.TopluIskontoVar) return;
        var aciklama = new TextBlock
        {
            Text = "Fiyatı girilmiş bütün kalemlere yazılır; boş ya da sıfır kademe kalemden silinir.",
            FontSize = 12,
            Opacity = 0.75,
            TextWrapping = TextWrapping.Wrap,
        };
        var oranlar = await TopluIskontoDiyalogu.SorAsync(XamlRoot, new UIElement[] { aciklama }, Array.Empty<UIElement>());
        if (oranlar is null) return;

        // Only a null first stage is turned into 0 here; the second and third stages are passed on
        // as they came back.
        var yazilan = ViewModel.TopluIskontoUygula(oranlar.Isk1 ?? 0m, oranlar.Isk2, oranlar.Isk3);
        ViewModel.Mesaj = $"{yazilan} kaleme toplu iskonto yazıldı.";
    }

    private static StackPanel KollektorOnizlemeSatiri(KollektorSatiri k, KollektorFiyatKarari karar)
    {
        // Lines with no readable mouth count are dimmed to 0.6 opacity.
        var panel = new StackPanel { Spacing = 1, Margin = new Thickness(0, 3, 0, 3) };
        panel.Children.Add(new TextBlock
        {
            Text = k.StokKod + "  ·  " + k.StokIsim,
            FontSize = 12,
            MaxLines = 2,
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.Wrap,
            Opacity = k.AgizSayisi.HasValue ? 1 : 0.6,
        });

        var durum = new TextBlock { FontSize = 12, FontWeight = FontWeights.Medium };
        if (k.AgizSayisi is int agiz)
        {
            // The unit price is previewed only when a positive per-mouth price has been entered.
            // Example: for 4 mouths the text reads "4 ağız  →  birim …", with the value from
            // KollektorAgiz.BirimFiyat using the line's VAT rate.
            if (karar.AgizBasiFiyat > 0)
            {
                var birim = KollektorAgiz.BirimFiyat(karar, agiz, k.KdvOrani);
                durum.Text = $"{agiz} ağız  →  birim {TeklifOlusturViewModel.Tl(birim)}";
            }
            else
            {
                durum.Text = $"{agiz} ağız";
            }
        }
        else
        {
            durum.Text = "ağız sayısı okunamadı — atlanacak, elle fiyatlayın";
            // The amber brush is applied only when the application resources hold a Brush under
            // that key; otherwise the default colour stays.
            if (Application.Current.Resources.TryGetValue("LorrelinAmber", out var kaynak) && kaynak is Brush amber)
                durum.Foreground = amber;
        }

        panel.Children.Add(durum);
        return panel;
    }

    private void StokAdi_Click(object sender, RoutedEventArgs e) => StokHareketlerineGit(sender);

    private void StokHareket_Click(object sender, RoutedEventArgs e) => StokHareketlerineGit(sender);

    private void StokHareketlerineGit(object sender)
    {
        if ((sender as FrameworkElement)?.DataContext is not TeklifSatirGirdi satir) return;
        // Blank rows have no stock to show, so clicks on them are ignored.
        if (satir.BosSatir) return;
        var arg = new StokHareketVurguArg(satir.StokKod, satir.StokIsim, null, null);
        App.Services.GetRequiredService<INavigationService>().Navigate<StokHareketPage>(arg);
    }

    private void OncekiFiyatUygula_Click(object sender, RoutedEventArgs e)
    {
        // The button's DataContext is the previous-price entry, not the row, so the row is found
        // by walking up the tree.
        if (sender is not FrameworkElement fe || fe.DataContext is not OncekiFiyatDto onceki) return;
        var satir = SatiriBul(fe);
        if (satir is null) return;
        ViewModel.OncekiFiyatUygula(satir, onceki);
    }

    private static TeklifSatirGirdi? SatiriBul(DependencyObject? d)
    {
        // Returns the DataContext of the nearest element, starting at d itself, that is bound to a
        // row, or null if none is found.
        for (; d is not null; d = VisualTreeHelper.GetParent(d))
        {
            if (d is FrameworkElement fe && fe.DataContext is TeklifSatirGirdi satir) return satir;
        }
        return null;
    }

    private void StokOneri_RightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        // While the stock selection dialog is open, right-taps are ignored and the event is left
        // unhandled.
        if (_stokSecDiyaloguAcik) return;
        if ((sender as FrameworkElement)?.DataContext is not Stok stok) return;
        e.Handled = true;
        App.Services.GetRequiredService<INavigationService>().Navigate<StokHareketPage>(stok);
    }

    private void Cari_Click(object sender, RoutedEventArgs e)
    {
        var kod = ViewModel.SeciliCariKod?.Trim();
        if (string.IsNullOrEmpty(kod)) return;

        var nav = App.Services.GetRequiredService<INavigationService>();
        // A GR customer with a sub-center code opens GR movements titled "firma — srmrk", where
        // firma is the company title or, if that is empty, the code.
        if (ViewModel.SeciliCariGr)
        {
            var srmrk = ViewModel.SeciliSrmrkKodu?.Trim();
            if (!string.IsNullOrEmpty(srmrk))
            {
                var unvan = ViewModel.SeciliCariFirmaUnvan?.Trim();
                var firma = string.IsNullOrEmpty(unvan) ? kod : unvan;
                nav.Navigate<GRHareketlerPage>(new GRHareketArg(kod, srmrk, firma + " — " + srmrk, firma, null));
                return;
            }
        }

        // Otherwise the cached customers are searched by code, ignoring case. If there is no
        // match, a minimal Cari is built from the current selection, with a null balance taken as
        // 0.
        var cari = App.Services.GetRequiredService<ICariService>().CachedCariler?
            .FirstOrDefault(c => string.Equals(c.Kod, kod, StringComparison.OrdinalIgnoreCase));
        if (cari is null)
        {
            var ad = ViewModel.SeciliCariAd;
            cari = new Cari(kod, string.IsNullOrEmpty(ad) ? kod : ad, null, null, null, null, null, null,
                ViewModel.SeciliCariPlasiyer, ViewModel.SeciliCariBakiye.GetValueOrDefault(), null, null, 0m);
        }
        nav.Navigate<CariDetayPage>(cari);
    }

    private void BirimCevir_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement fe || fe.DataContext is not TeklifSatirGirdi satir) return;
        // A Tag of "3" picks the third unit's multiplier; any other Tag picks the second.
        var carpan = fe.Tag as string == "3" ? satir.Birim3Carpan : satir.Birim2Carpan;
        satir.BirimCarp(carpan);
    }

    private void Liste_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (sender is not ComboBox combo) return;
        if (combo.SelectedItem is not StokFiyatListe liste) return;
        if (combo.DataContext is not TeklifSatirGirdi satir) return;
        satir.ListeFiyatUygula(liste);
        // Resetting to -1 lets the same list be chosen again. The SelectionChanged raised by the
        // reset has a null SelectedItem and stops at the type check above.
        combo.SelectedIndex = -1;
    }

    private static Grid ListeSeciciBaslik()
    {
        // The header gets one column per entry in ListeKolonGenislik, with ListeSatirPadding on
        // both sides, and the three titles fill the first three columns.
        var grid = new Grid
        {
            ColumnSpacing = 12,
            Padding = new Thickness(ListeSatirPadding, 0, ListeSatirPadding, 4),
        };
        foreach (var genislik in ListeKolonGenislik)
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(genislik) });

        string[] basliklar = { "Liste Adı", "Fiyat", "İsk" };
        for (var i = 0; i < basliklar.Length; i++)
        {
            var tb = new TextBlock { Text = basliklar[i], FontSize = 12, Opacity = 0.7 };
            Grid.SetColumn(tb, i);
            grid.Children.Add(tb);
        }
        return grid;
    }

    private void KdvAyir_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is TeklifSatirGirdi satir)
            satir.KdvAyir();
    }
}
