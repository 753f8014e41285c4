using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Fiyatlama;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Beyaz Kağıt ekranı: onaylamadan yazma, fiyat değişim geçmişi,
/// tarih sırası uyarısı ve toplu iskonto diyalogları. Mantık ViewModel'dedir;
/// burada yalnız diyalog açma gibi görünüme özel kabuk işleri vardır.
/// </summary>
public sealed partial class BeyazKagitYuzey : UserControl
{
    // Tuşa üst üste basılınca diyalog üstüne diyalog açılmasın.
    private bool _jestDiyaloguAcik;

    /// <summary>
    /// Runs the write-without-approve flow: returns at once if a dialog from this gesture is
    /// already open or the view model does not allow it; the flag is cleared in finally even if the
    /// write throws.
    /// </summary>
    private async Task OnaylamadanYazTiklandi(object sender, RoutedEventArgs e)
    {
        if (_jestDiyaloguAcik || !Vm.OnaylamadanYazilabilir)
        {
            return;
        }

        // Set before the first await so a second click during the dialog sees the flag and
        // returns.
        _jestDiyaloguAcik = true;

        try
        {
            var diyalog = new ContentDialog
            {
                Title = "Onaylamadan yaz",
                Content = $"{Vm.KartSeriSira} kağıdının fiyatları Mikro'ya YAZILACAK ama kağıt ONAYLANMAYACAK: " +
                          "listede “Bekleyen” kovasında kalır ve sonra normal yoldan onaylanabilir.\n\n" +
                          "Bu bir TASLAK DEĞİLDİR — Mikro'daki fatura satırları gerçekten değişir. " +
                          "Fiyat geçmişinde önce yazma, sonra onay iptali olmak üzere iki kayıt görünür." +
                          (Vm.FiyatsizSayisi > 0
                              ? $"\n\nBirim fiyatı sıfır olan {Vm.FiyatsizSayisi} kaleme DOKUNULMAZ: Mikro'daki " +
                                "değerleri olduğu gibi kalır, fiyatını girince yazarsınız."
                              : string.Empty),
                PrimaryButtonText = "Yaz, onaylama",
                CloseButtonText = "Vazgeç",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = XamlRoot
            };

            // Only the primary button writes; Close is the default button, so Enter or Escape
            // cancels without touching prices.
            if (await DiyalogStili.ButonDili(diyalog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }

            await Vm.OnaylamadanYazAsync();
        }
        finally
        {
            _jestDiyaloguAcik = false;
        }
    }

    // -- Fiyat değişim geçmişi ---------------------------------------------
    private async void GecmisTıklandı(object sender, RoutedEventArgs e)
    {
        var liste = new ListView
        {
            ItemsSource = Vm.Revizyonlar,
            ItemTemplate = (DataTemplate)Resources["RevizyonTemplate"],
            IsItemClickEnabled = true,
            SelectionMode = ListViewSelectionMode.None,
            MaxHeight = 360
        };

        var bos = new TextBlock
        {
            Text = "Bu faturada henüz kayıtlı bir fiyat değişimi yok.",
            FontSize = 12,
            Opacity = 0.7,
            TextWrapping = TextWrapping.Wrap,
            Visibility = Visibility.Collapsed
        };

        var panel = new StackPanel { Spacing = 6, MinWidth = 380 };
        panel.Children.Add(new TextBlock
        {
            Text = "Her kayıt, o andaki tüm satır fiyatlarının sunucudaki kopyasıdır. Tıkla → o hâlin PDF'i.",
            FontSize = 11,
            Opacity = 0.7,
            TextWrapping = TextWrapping.Wrap
        });
        panel.Children.Add(liste);
        panel.Children.Add(bos);

        // Tıklanan kaydın PDF'i diyalog kapandıktan sonra açılır.
        int? seciliRevizyon = null;
        var diyalog = new ContentDialog
        {
            Title = "Fiyat Değişim Geçmişi",
            Content = panel,
            CloseButtonText = "Kapat",
            XamlRoot = XamlRoot
        };

        void TiklandiglindaSec(object? _, ItemClickEventArgs args)
        {
            if (args.ClickedItem is FiyatlamaRevizyonSatiri r)
            {
                seciliRevizyon = r.RevizyonNo;
                // Hiding completes the pending ShowAsync; the PDF is opened after that await,
                // because a second dialog cannot be shown while this one is open.
                diyalog.Hide();
            }
        }
        liste.ItemClick += TiklandiglindaSec;

        // The dialog is shown before the history loads so it opens immediately; the list fills in
        // place while it is already visible.
        var gosterTask = diyalog.ShowAsync();
        await Vm.RevizyonlariYukleAsync();
        // The empty message is decided only after loading finishes, otherwise it would flash for
        // every sheet before the history arrives.
        bos.Visibility = Vm.Revizyonlar.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

        await gosterTask;

        // Null when the dialog was closed with the Close button, so no PDF is opened.
        if (seciliRevizyon is { } numara)
        {
            await PdfAcAsync(numara);
        }
    }

    // -- Tarih sırası uyarısı ------------------------------------------------
    private async Task<bool> TarihSirasiOnaylandiMiAsync()
    {
        var diyalog = new ContentDialog
        {
            Title = "Tarih sırası ters",
            Content = Vm.GibTarihUyariMetni,
            PrimaryButtonText = Vm.KuyrukModu ? "Yine de sıraya al" : "Yine de gönder",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };

        // True only for the primary button; closing or cancelling counts as not confirmed, and
        // Close is the default.
        return await DiyalogStili.ButonDili(diyalog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync() == ContentDialogResult.Primary;
    }

    /// <summary>Liste bölümünün yeniden kurulması gerekip gerekmediğini ayırt eden anahtar.</summary>
    private static string ListeDurumAnahtari(TopluIskontoListe.Durum d)
        => d.Bekleyen + "|" + string.Join("|", d.Secenekler.Select(x => x.ListeAdi));

    private async void TopluIskontoTıklandı(object sender, RoutedEventArgs e)
    {
        var gruplar = Vm.TopluIskontoGruplari;
        // With no groups there is nothing to select, and gruplar[0] below would throw.
        if (gruplar.Count == 0)
        {
            return;
        }

        // Missing price lists are requested before the dialog is built; they arrive later and are
        // picked up by the timer below.
        Vm.EksikFiyatListeleriniIste();

        var gruplarPaneli = new AkanPanel { ColumnSpacing = 6, RowSpacing = 6 };

        var secili = gruplar[0];
        int? seciliListeNo = null;  // hangi fiyat listesi (yoksa yalnız iskontolar uygulanır)
        var listeBolumu = new StackPanel { Spacing = 4 };    // "Fiyat listesi:" + satırları
        var iskontoNotu = new TextBlock
        {
            Text = "İskonto 1 boş bırakılırsa kalemlerin mevcut iskontosu korunur.",
            FontSize = 11,
            Opacity = 0.75,
            TextWrapping = TextWrapping.Wrap,
            Visibility = Visibility.Collapsed
        };
        // Names of the listed price lists joined with "|", recorded at the last rebuild; the timer
        // compares against it to decide whether to rebuild.
        string? durum = null;  // listelenen fiyat listelerinin son kurulan hâli

        var cipDugmeleri = new System.Collections.Generic.List<ToggleButton>(gruplar.Count);
        foreach (var g in gruplar)
        {
            var dugme = new ToggleButton
            {
                Content = new TextBlock { Text = g.CipEtiket, FontSize = 12 },
                Tag = g,
                Padding = new Thickness(12, 4, 12, 4),
                MinWidth = 0,
                MinHeight = 30,
                IsChecked = g == secili
            };
            dugme.Click += (s, _) =>
            {
                if (s is ToggleButton { Tag: FiyatlamaIskontoGrubu grup })
                {
                    secili = grup;
                }

                foreach (var d in cipDugmeleri)
                {
                    // Chips act as a single-choice group: clicking an already checked chip would
                    // uncheck it, so every chip's state is set from secili again.
                    d.IsChecked = ReferenceEquals(d.Tag, secili);
                }
                GrupBolumleriniDoldur();
            };
            cipDugmeleri.Add(dugme);
            gruplarPaneli.Children.Add(dugme);
        }

        // Bölümleri seçili gruba göre kur — her çip değişiminde de aynı kurulum.
        void GrupBolumleriniDoldur()
        {
            // Rebuilt from scratch on every group change and timer tick, so old radio buttons
            // never stay attached.
            var listeDurumu = Vm.TopluListeDurumu(secili.OnEkler);
            // Must be computed with the same expression the timer uses, or the timer would
            // rebuild on every tick.
            durum = ListeDurumAnahtari(listeDurumu);
            iskontoNotu.Visibility = Visibility.Visible;
            TopluListeBolumunuCiz(listeBolumu, listeDurumu, seciliListeNo, no => seciliListeNo = no);
        }

        // Initial build for the first group; after this it runs again only on chip clicks and
        // timer ticks.
        GrupBolumleriniDoldur();

        // İskonto 1 starts empty on purpose: empty means null, which keeps each item's current
        // discount, while İskonto 2 and 3 default to 0.
        var iskonto1Kutusu = new TextBox
        {
            Header = "İskonto 1 (%)",
            Text = string.Empty,
            PlaceholderText = "0"
        };
        var iskonto2Kutusu = new TextBox
        {
            Header = "İskonto 2 (%)",
            Text = "0"
        };
        var iskonto3Kutusu = new TextBox
        {
            Header = "İskonto 3 (%)",
            Text = "0"
        };
        foreach (var kutu in new[] { iskonto1Kutusu, iskonto2Kutusu, iskonto3Kutusu })
        {
            // Select-all on focus lets a new value overwrite "0" instead of being appended to it.
            kutu.GotFocus += (s, _) => ((TextBox)s).SelectAll();
        }

        var iskontoSatiri = new Grid { ColumnSpacing = 8 };
        for (var sutun = 0; sutun < 3; sutun++)
        {
            iskontoSatiri.ColumnDefinitions.Add(new ColumnDefinition());
        }
        for (var sutun = 0; sutun < 3; sutun++)
        {
            var kutu = sutun switch
            {
                0 => iskonto1Kutusu,
                1 => iskonto2Kutusu,
                _ => iskonto3Kutusu
            };
            Grid.SetColumn(kutu, sutun);
            iskontoSatiri.Children.Add(kutu);
        }

        var iskontoDiyalog = new StackPanel
        {
            Spacing = NotBosluk,
            MinWidth = 360
        };
        iskontoDiyalog.Children.Add(new TextBlock
        {
            Text = "Kalem grubu seçin (stok adının ilk kelimesine göre):",
            FontSize = 12,
            Opacity = 0.75,
            TextWrapping = TextWrapping.Wrap
        });
        iskontoDiyalog.Children.Add(gruplarPaneli);
        iskontoDiyalog.Children.Add(listeBolumu);
        iskontoDiyalog.Children.Add(iskontoSatiri);
        iskontoDiyalog.Children.Add(iskontoNotu);

        var haricSayisi = Vm.TopluIskontoHaricSayisi;
        if (haricSayisi > 0)
        {
            iskontoDiyalog.Children.Add(new TextBlock
            {
                Text = $"Ağız başı fiyat yazılmış {haricSayisi} kalem hariç — iskonto ve liste onlara yazılmaz.",
                FontSize = 12,
                Opacity = 0.75,
                TextWrapping = TextWrapping.Wrap
            });
        }

        var setLavaboSayisi = Vm.TopluIskontoSetLavaboSayisi;
        if (setLavaboSayisi > 0)
        {
            iskontoDiyalog.Children.Add(new TextBlock
            {
                Text = $"Dolap setine dahil {setLavaboSayisi} lavabo (0,10) hariç — toplu işlem onlara yazmaz.",
                FontSize = 12,
                Opacity = 0.75,
                TextWrapping = TextWrapping.Wrap
            });
        }

        var diyalog = new ContentDialog
        {
            Title = "Toplu İskonto",
            Content = new ScrollViewer { Content = iskontoDiyalog, VerticalScrollBarVisibility = ScrollBarVisibility.Auto },
            PrimaryButtonText = "Uygula",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        };
        diyalog = DiyalogStili.ButonDili(diyalog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        // Eksik fiyat listeleri geldikçe liste bölümü yeniden kurulur.
        var kenarTimer = DispatcherQueue.CreateTimer();
        kenarTimer.Interval = TimeSpan.FromMilliseconds(500);
        kenarTimer.Tick += (_, _) =>
        {
            // Rebuilds only when the list names change, so a user's radio selection is not reset
            // on every tick.
            if (ListeDurumAnahtari(Vm.TopluListeDurumu(secili.OnEkler)) != durum)
            {
                GrupBolumleriniDoldur();
            }
        };

        kenarTimer.Start();
        try
        {
            if (await diyalog.ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }
        }
        finally
        {
            // Stopped in finally so the timer stops both on Cancel and on Apply.
            kenarTimer.Stop();
        }

        var ekler = secili.OnEkler;
        // Blank İskonto 1 becomes null, not 0; for example an empty box with 5 and 0 in the others
        // leaves the first discount untouched and applies 5 as the second.
        var iskonto1 = string.IsNullOrWhiteSpace(iskonto1Kutusu.Text)
            ? (decimal?)null
            : MineDor.Desktop.ViewModels.TeklifOlusturViewModel.TeklifParse(iskonto1Kutusu.Text);

        var iskonto2 = MineDor.Desktop.ViewModels.TeklifOlusturViewModel.TeklifParse(iskonto2Kutusu.Text);
        var iskonto3 = MineDor.Desktop.ViewModels.TeklifOlusturViewModel.TeklifParse(iskonto3Kutusu.Text);

        // A null seciliListeNo means only the discounts are applied, without a price list.
        var iskonto = new TopluIskontoListe.Karar(ekler, iskonto1, iskonto2, iskonto3, seciliListeNo);
        var sonuc = Vm.TopluIskonto(iskonto);
        Vm.BilgiMesaji = TopluIskontoListe.Mesaj(secili.Etiket, iskonto, sonuc);
    }
}
