/*
 * Shell code for the view's dialogs: it builds each ContentDialog, reads the user's choice and
 * hands the decision to Vm. The write-without-approval confirmation is guarded by a flag so that
 * only one runs at a time. The history dialog shows the revision list while it is still loading,
 * remembers which row was clicked and opens that PDF only after the dialog closes. The date-order
 * prompt simply returns whether the primary button was chosen. The bulk discount dialog keeps a
 * selected group and price list in local variables shared by chip handlers, a rebuild function and
 * a 500 ms polling timer, then passes the chosen rates to Vm.
 */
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

    private async Task OnaylamadanYazTiklandi(object sender, RoutedEventArgs e)
    {
        // A click is ignored while a dialog or write from an earlier click is still running, and
        // also when Vm does not allow writing without approval.
        if (_jestDiyaloguAcik || !Vm.OnaylamadanYazilabilir)
        {
            return;
        }

        _jestDiyaloguAcik = true;

        try
        {
            // The warning about zero-priced items is appended only when FiyatsizSayisi > 0; for
            // example, with 3 it says those 3 items are left untouched. DefaultButton is Close, so
            // pressing Enter cancels.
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

            // Any result other than Primary, including dismissal, returns here, and the finally
            // block still clears the flag.
            if (await DiyalogStili.ButonDili(diyalog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }

            // The flag stays set until the write completes, so clicks made during the write are
            // also ignored.
            await Vm.OnaylamadanYazAsync();
        }
        finally
        {
            // Runs on cancel, success or exception, so the button never stays locked.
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

        // Starts collapsed so the empty message does not appear before loading has finished.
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

        // This local handler captures seciliRevizyon and diyalog. Calling Hide ends the pending
        // ShowAsync, which lets execution continue past gosterTask.
        void TiklandiglindaSec(object? _, ItemClickEventArgs args)
        {
            if (args.ClickedItem is FiyatlamaRevizyonSatiri r)
            {
                seciliRevizyon = r.RevizyonNo;
                diyalog.Hide();
            }
        }
        liste.ItemClick += TiklandiglindaSec;

        // The dialog is shown without awaiting, so it is already visible while the revisions load.
        var gosterTask = diyalog.ShowAsync();
        await Vm.RevizyonlariYukleAsync();
        // The empty-state text is decided once, after loading, from the final count.
        bos.Visibility = Vm.Revizyonlar.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

        await gosterTask;

        // When the dialog was closed with Kapat, seciliRevizyon is still null and no PDF is
        // opened.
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

        return await DiyalogStili.ButonDili(diyalog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync() == ContentDialogResult.Primary;
    }

    private async void TopluIskontoTıklandı(object sender, RoutedEventArgs e)
    {
        var gruplar = Vm.TopluIskontoGruplari;
        // If there are no groups, no dialog is opened.
        if (gruplar.Count == 0)
        {
            return;
        }

        Vm.EksikFiyatListeleriniIste();

        var gruplarPaneli = new AkanPanel { ColumnSpacing = 6, RowSpacing = 6 };

        // The first group starts out selected, and chip IsChecked is initialised against it.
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

                // The toggle chips behave as a single choice. After each click, every chip is
                // re-synced by reference to secili, so clicking the chip that is already selected
                // keeps it checked instead of toggling it off.
                foreach (var d in cipDugmeleri)
                {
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
            // The section is rebuilt from scratch each time, which discards the old radio buttons
            // and their handlers.
            listeBolumu.Children.Clear();

            var tarifeli = Vm.TopluIskontoTarifeliRolu(secili.Rol);
            // The note is hidden only for the "posetli" role and shown for every other role.
            iskontoNotu.Visibility = secili.Rol == "posetli"
                ? Visibility.Collapsed
                : Visibility.Visible;

            if (tarifeli)
            {
                listeBolumu.Children.Add(new TextBlock
                {
                    Text = "Fiyat listesi:",
                    FontSize = 12,
                    Opacity = 0.75
                });

                var cipSirasi = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Spacing = 6
                };
                listeBolumu.Children.Add(cipSirasi);

                var etiketler = Vm.TopluIskontoAyracOzet(secili.Rol, seciliListeNo);
                // The signature is the label names joined by "|", for example "A|B". The timer
                // compares against it to detect that the list has changed.
                durum = string.Join("|", etiketler.Select(x => x.Ad));

                foreach (var etiket in etiketler)
                {
                    var kod = etiket.Kod;
                    // Bare text is looked up only when the label has a code, which gives content
                    // such as "Ad: R.x".
                    var bare = kod is { } bareKodu ? Vm.TopluIskontoBareMetni(bareKodu) : null;
                    var radio = new RadioButton
                    {
                        GroupName = "TopluIskontoListe",
                        Content = bare == null ? etiket.Ad : $"{etiket.Ad}: R.{bare}",
                        Tag = kod,
                        FontSize = 12,
                        MinHeight = 26,
                        IsChecked = kod == seciliListeNo
                    };
                    // A Checked event updates seciliListeNo, and the IsChecked comparison above
                    // restores that selection when the section is rebuilt.
                    radio.Checked += (_, _) => seciliListeNo = kod;
                    cipSirasi.Children.Add(radio);
                }
            }
            else
            {
                // Non-tariff roles clear any list chosen under a previous group, so it is not
                // carried into the Karar below.
                seciliListeNo = null;
            }
        }

        GrupBolumleriniDoldur();

        // The upper sections hold the group chips and the list choice, and the lower ones hold
        // notes. Both are handed to SorAsync.
        var ustBolumler = new UIElement[]
        {
            new TextBlock
            {
                Text = "Kalem grubu seçin (stok adının ilk kelimesine göre):",
                FontSize = 12,
                Opacity = 0.75,
                TextWrapping = TextWrapping.Wrap
            },
            gruplarPaneli,
            listeBolumu
        };
        var altBolumler = new System.Collections.Generic.List<UIElement> { iskontoNotu };

        var haricSayisi = Vm.TopluIskontoHaricSayisi;
        // Each exclusion note is added only when its count is greater than zero.
        if (haricSayisi > 0)
        {
            altBolumler.Add(new TextBlock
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
            altBolumler.Add(new TextBlock
            {
                Text = $"Dolap setine dahil {setLavaboSayisi} lavabo (0,10) hariç — toplu işlem onlara yazmaz.",
                FontSize = 12,
                Opacity = 0.75,
                TextWrapping = TextWrapping.Wrap
            });
        }

        // Eksik fiyat listeleri geldikçe liste bölümü yeniden kurulur.
        var kenarTimer = DispatcherQueue.CreateTimer();
        kenarTimer.Interval = TimeSpan.FromMilliseconds(500);
        // The rebuild happens only for a tariff role, and only when the name signature differs
        // from durum, so the radios are not recreated on every tick. A change in codes or bare
        // text that keeps the same names does not trigger a rebuild.
        kenarTimer.Tick += (_, _) =>
        {
            if (Vm.TopluIskontoTarifeliRolu(secili.Rol)
                && string.Join("|", Vm.TopluIskontoAyracOzet(secili.Rol, seciliListeNo).Select(x => x.Ad)) != durum)
            {
                GrupBolumleriniDoldur();
            }
        };

        kenarTimer.Start();
        TopluIskontoDiyalogu.Oranlar? oranlar;
        try
        {
            // A null result means the dialog was cancelled and nothing is applied.
            oranlar = await TopluIskontoDiyalogu.SorAsync(XamlRoot, ustBolumler, altBolumler);
            if (oranlar is null)
            {
                return;
            }
        }
        finally
        {
            // The timer is stopped on cancel, on success and on exception alike.
            kenarTimer.Stop();
        }

        var ekler = secili.OnEkler;
        // The Karar combines the selected group's OnEkler, the three rates and the chosen list
        // number, which is null when no list applies. The summary message built from the result is
        // placed in BilgiMesaji.
        var iskonto = new TopluIskontoListe.Karar(ekler, oranlar.Isk1, oranlar.Isk2, oranlar.Isk3, seciliListeNo);
        var sonuc = Vm.TopluIskonto(iskonto);
        Vm.BilgiMesaji = TopluIskontoListe.Mesaj(secili.Etiket, iskonto, sonuc);
    }
}
