/*
 * Shows a collection report per salesperson and passes loading, filtering and drill-down state to
 * a view model taken from the service container. Clicking a grid cell opens a sale or collection
 * detail list through the view model, but only when the amount is not effectively zero. The back
 * button first steps out of an open drill-down before it leaves the page. Double-tapping a
 * drill-down row fetches an invoice, delivery-note or receipt PDF and opens it in a PDF viewer
 * page. The copy button builds a black-on-white table from the current rows, renders it off-screen
 * into a bitmap, encodes it as PNG and places it on the clipboard.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text.RegularExpressions;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// Plasiyer bazlı tahsilat raporu — filtre toolbar'ı + veri grid'i + drill-down.
    /// Tablo, belleğe renderlanarak (RenderTargetBitmap) panoya görüntü olarak kopyalanır.
    /// </summary>
    public sealed partial class TahsilatRaporuPage : Page
    {
        /// <summary>
        /// Resolved once per page instance at construction, so the PropertyChanged handler below
        /// and the page's bindings all work against this same object.
        /// </summary>
        public TahsilatRaporuViewModel ViewModel { get; } = App.Services.GetRequiredService<TahsilatRaporuViewModel>();

        public TahsilatRaporuPage()
        {
            InitializeComponent();
            // Mail Order sütunu ViewModel.MailOrderVar değiştikçe gösterilir/gizlenir.
            ViewModel.PropertyChanged += (_, e) =>
            {
                // The handler reacts only to changes, so before MailOrderVar first changes the
                // column keeps whatever visibility the markup gives it.
                if (e.PropertyName == nameof(TahsilatRaporuViewModel.MailOrderVar))
                {
                    MailOrderColumn.Visibility = ViewModel.MailOrderVar ? Visibility.Visible : Visibility.Collapsed;
                }
            };
        }

        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The load starts only when the command allows it. Awaiting it keeps the load inside
            // this handler's flow.
            if (ViewModel.LoadCommand.CanExecute(null))
            {
                await ViewModel.LoadCommand.ExecuteAsync(null);
            }
        }

        protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            // Cancels any load still running, so it does not keep working for a page that is no
            // longer shown.
            ViewModel.LoadCommand.Cancel();
            base.OnNavigatedFrom(e);
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            // DrillGeri returns true when it closed an open drill-down level. In that case the
            // click is used up and the page stays.
            if (ViewModel.DrillGeri()) return;
            // Drill açık değilse geri git; geçmiş yoksa ana sayfaya dön.
            var nav = App.Services.GetRequiredService<INavigationService>();
            if (!nav.GoBack())
            {
                nav.NavigateAndClearStack<HomePage>();
            }
        }

        // Hücre tıklaması: Tag'e göre satış ya da tahsilat detayına iner; tutar sıfırsa bir şey yapmaz.
        private void Drill_Click(object sender, RoutedEventArgs e)
        {
            // Cells are bound to TahsilatRaporSatir rows, and each cell's Tag picks the amount to
            // check and the detail view to open. A tag not listed falls through the switch and
            // does nothing.
            if (sender is not FrameworkElement fe || fe.DataContext is not TahsilatRaporSatir satir) return;
            PlasiyerTahsilat p = satir.Kaynak;
            switch (fe.Tag as string)
            {
                case "netsatis":
                    // The 0.005 threshold treats anything that rounds to zero at two decimals as
                    // empty. For example, 0.004 opens nothing, while -0.01 does, because Math.Abs
                    // lets negative totals drill in.
                    if (Math.Abs(p.NetSatisTutari) >= 0.005m) ViewModel.SatisDetayinaGir(p);
                    break;
                case "nakit":
                    if (Math.Abs(p.NakitTahsilat) >= 0.005m) ViewModel.TahsilatDetayinaGir(p, "nakit", "Nakit");
                    break;
                case "kkarti":
                    // The card cell checks the row's own KKartiDeger and passes its KKartiTur as
                    // the category, instead of a fixed key like the other cells.
                    if (Math.Abs(satir.KKartiDeger) >= 0.005m) ViewModel.TahsilatDetayinaGir(p, satir.KKartiTur, "K.Kartı");
                    break;
                case "mailorder":
                    if (Math.Abs(p.MailOrderTahsilat) >= 0.005m) ViewModel.TahsilatDetayinaGir(p, "mailorder", "Mail Order");
                    break;
                case "cek":
                    if (Math.Abs(p.CekTahsilat) >= 0.005m) ViewModel.TahsilatDetayinaGir(p, "cek", "Çek");
                    break;
                case "senet":
                    if (Math.Abs(p.SenetTahsilat) >= 0.005m) ViewModel.TahsilatDetayinaGir(p, "senet", "Senet");
                    break;
            }
        }

        private void DrillGeri_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.DrillGeri();
        }

        private void DrillYenile_Click(object sender, RoutedEventArgs e)
        {
            // Runs the refresh only when the command reports it can execute.
            if (ViewModel.DrillYenileCommand.CanExecute(null))
            {
                ViewModel.DrillYenileCommand.Execute(null);
            }
        }

        private async void DrillGrid_DoubleTapped(object sender, Microsoft.UI.Xaml.Input.DoubleTappedRoutedEventArgs e)
        {
            try
            {
                var secili = DrillGrid.SelectedItem as TahsilatDrillSatir;
                // Nothing happens when no row is selected or when the row is marked as not
                // clickable.
                if (secili is null || !secili.Tiklanabilir)
                    return;

                byte[] pdf;
                string baslik;
                string dosyaAdi;

                if (secili.Satis)
                {
                    // Satış: fatura varsa fatura PDF'i, yoksa irsaliye PDF'i.
                    if (!string.IsNullOrWhiteSpace(secili.FaturaGuid))
                    {
                        var cariService = App.Services.GetRequiredService<MineDor.Core.Abstractions.ICariService>();
                        // Sale rows with an invoice GUID get the invoice PDF by that GUID.
                        pdf = await cariService.GetFaturaPdfAsync(secili.FaturaGuid);
                        baslik = $"Fatura {secili.Belge}";
                        dosyaAdi = $"{DosyaAdi(secili.Belge)}.pdf";
                    }
                    else
                    {
                        var irsService = App.Services.GetRequiredService<MineDor.Core.Abstractions.IIrsaliyePdfService>();
                        // Without a GUID, the PDF is fetched by series and sequence. The series is
                        // asserted non-null here.
                        pdf = await irsService.GetIrsaliyePdfAsync(secili.Seri!, secili.Sira);
                        baslik = $"Fatura {secili.Belge}";
                        dosyaAdi = $"{DosyaAdi(secili.Belge)}.pdf";
                    }
                }
                else
                    {
                        // A blank series is passed as null rather than as an empty or whitespace
                        // string.
                        string? seriArg = string.IsNullOrWhiteSpace(secili.Seri) ? null : secili.Seri;
                        var cariService = App.Services.GetRequiredService<MineDor.Core.Abstractions.ICariService>();
                        pdf = await cariService.GetMakbuzPdfAsync(
                            secili.CariKodu, secili.EvrakTip, secili.Sira, seriArg);

                        baslik = "Tahsilat Makbuzu";
                        dosyaAdi = MineDor.Desktop.Models.MakbuzPdfAdi.Tahsilat(secili.Seri, secili.Sira);
                    }

                var arg = new PdfViewArg(
                    Title: baslik,
                    Bytes: pdf,
                    Filename: dosyaAdi);

                // The fetched bytes, title and file name travel to the viewer page as its
                // navigation argument.
                App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(arg);
            }
            catch (Exception ex)
            {
                // PDF alma/açma hatası kullanıcıya ContentDialog ile bildirilir.
                var dlg = new ContentDialog
                {
                    Title = "PDF açılamadı",
                    Content = HataBildir.Mesaj(ex),
                    CloseButtonText = "Tamam",
                    XamlRoot = XamlRoot
                };
                // Any failure while fetching the PDF or navigating ends here. The dialog needs
                // this page's XamlRoot to know where to appear.
                await dlg.ShowAsync();
            }
        }

        // Dosya adı için belge numarasındaki harf, rakam ve ._- dışındaki karakterleri '_' ile değiştirir.
        private static string DosyaAdi(string ad)
        {
            // Every character outside letters, digits, dot, underscore and hyphen becomes an
            // underscore. For example, "A/12 34" becomes "A_12_34".
            return Regex.Replace(ad, @"[^A-Za-z0-9._-]", "_");
        }

        // Tablo kopyalama: StackPanel + TextBlock'lardan tablo oluşturur, RenderTargetBitmap ile
        // PNG'ye çevirip panoya koyar.
        private async void Kopyala_Click(object sender, RoutedEventArgs e)
        {
            // An empty report is not copied, and no message is shown.
            if (ViewModel.Satirlar.Count == 0)
                return;

            try
            {
                // The generated table is hosted in RenderHedef so it has a place in the visual
                // tree. UpdateLayout measures and arranges it at once, so it has a size before it
                // is rendered.
                RenderHedef.Child = TabloOlustur();
                RenderHedef.UpdateLayout();

                var render = new RenderTargetBitmap();
                await render.RenderAsync(RenderHedef);
                // The child is detached right after rendering, because the bitmap already holds
                // the captured image.
                RenderHedef.Child = null;

                var pixelBuffer = await render.GetPixelsAsync();
                var ms = new Windows.Storage.Streams.InMemoryRandomAccessStream();
                var encoder = await Windows.Graphics.Imaging.BitmapEncoder.CreateAsync(
                    Windows.Graphics.Imaging.BitmapEncoder.PngEncoderId, ms);
                // The pixel buffer is in BGRA8 premultiplied format, so the encoder is told the
                // same format, at the bitmap's own pixel size and 96 DPI.
                encoder.SetPixelData(
                    Windows.Graphics.Imaging.BitmapPixelFormat.Bgra8,
                    Windows.Graphics.Imaging.BitmapAlphaMode.Premultiplied,
                    (uint)render.PixelWidth, (uint)render.PixelHeight,
                    96, 96, pixelBuffer.ToArray());
                // Flushing writes the finished PNG into the memory stream before the stream is
                // handed to the clipboard.
                await encoder.FlushAsync();

                var dataPackage = new Windows.ApplicationModel.DataTransfer.DataPackage();
                dataPackage.SetBitmap(Windows.Storage.Streams.RandomAccessStreamReference.CreateFromStream(ms));
                Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(dataPackage);

                KopyalaText.Text = "Kopyalandı ✓";
                // The button label shows the confirmation for 1.8 seconds and then goes back to
                // its normal text.
                await System.Threading.Tasks.Task.Delay(1800);
                KopyalaText.Text = "Panoya Kopyala";
            }
            catch (Exception ex)
            {
                // Detaches the table here too, in case the failure came after it was attached but
                // before it was removed.
                RenderHedef.Child = null;
                KopyalaText.Text = "Panoya Kopyala";
                var dlg = new ContentDialog
                {
                    Title = "Kopyalama hatası",
                    Content = $"Tablo panoya kopyalanamadı: {HataBildir.Mesaj(ex)}",
                    CloseButtonText = "Tamam",
                    XamlRoot = XamlRoot
                };
                await dlg.ShowAsync();
            }
        }

        // ====================================================================================================
        // Kopyalanacak tablo — başlık, sütun başlıkları, veri satırları ve toplam satırı StackPanel ile.
        // ====================================================================================================
        private FrameworkElement TabloOlustur()
        {
            // Read once so the header, data and total rows all agree on whether the Mail Order
            // column is present.
            bool mo = ViewModel.MailOrderVar;

            var stack = new StackPanel { Spacing = 1 };

            // Başlık
            stack.Children.Add(new TextBlock
            {
                Text = ViewModel.Baslik,
                FontSize = 18,
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                Foreground = Siyah,
                Margin = new Thickness(0, 0, 0, 12)
            });

            // Header satırı
            stack.Children.Add(Satir(bold: true, ustCizgi: false, hucreler: Basliklar(mo)));

            // Veri satırları
            foreach (var p in ViewModel.Satirlar)
            {
                stack.Children.Add(Satir(bold: false, ustCizgi: false,
                    hucreler: SatirHucreleri(p, mo)));
            }

            // Toplam satırı
            stack.Children.Add(Satir(bold: true, ustCizgi: true, hucreler: ToplamHucreleri(mo)));

            return stack;
        }

        /// <summary>
        /// Each tuple is a cell's text, fixed width and right-alignment flag. The three builders
        /// below must list columns in the same order with the same widths, or the columns will not
        /// line up. That is 7 columns, or 8 with Mail Order.
        /// </summary>
        private static (string H, double W, bool Sag)[] Basliklar(bool mo)
        {
            var l = new List<(string, double, bool)>
            {
                ("Plasiyer", 240, false),
                ("Net Satış", 120, true), ("Nakit", 110, true), ("K.Kartı", 110, true)
            };
            if (mo) l.Add(("Mail Order", 110, true));
            // The 100.0 literals make the array elements (string, double, bool) tuples, so they
            // can be added to the list.
            l.AddRange(new[] { ("Çek", 100.0, true), ("Senet", 100.0, true), ("Toplam", 130.0, true) });
            return l.ToArray();
        }

        /// <summary>
        /// Uses the row's preformatted strings, so data cells look the same as they do in the
        /// on-screen grid.
        /// </summary>
        private static (string H, double W, bool Sag)[] SatirHucreleri(TahsilatRaporSatir p, bool mo)
        {
            var l = new List<(string, double, bool)>
            {
                (p.PlasiyerAdi, 240, false),
                (p.FormatlanmisNetSatis, 120, true),
                (p.FormatlanmisNakit, 110, true),
                (p.FormatlanmisKKarti, 110, true)
            };
            if (mo) l.Add((p.FormatlanmisMailOrder, 110, true));
            l.AddRange(new[]
            {
                (p.FormatlanmisCek, 100.0, true),
                (p.FormatlanmisSenet, 100.0, true),
                (p.FormatlanmisToplam, 130.0, true)
            });
            return l.ToArray();
        }

        /// <summary>
        /// Totals are summed from the raw decimal values, not from the formatted cells. The card
        /// column sums KKartiDeger, and the Toplam column sums ToplamTahsilat from the source.
        /// </summary>
        private (string H, double W, bool Sag)[] ToplamHucreleri(bool mo)
        {
            var liste = ViewModel.Satirlar;
            var l = new List<(string, double, bool)>
            {
                ("TOPLAM", 240, false),
                (Fmt(liste.Sum(x => x.Kaynak.NetSatisTutari)), 120, true),
                (Fmt(liste.Sum(x => x.Kaynak.NakitTahsilat)), 110, true),
                (Fmt(liste.Sum(x => x.KKartiDeger)), 110, true)
            };
            if (mo) l.Add((Fmt(liste.Sum(x => x.Kaynak.MailOrderTahsilat)), 110, true));
            l.AddRange(new[]
            {
                (Fmt(liste.Sum(x => x.Kaynak.CekTahsilat)), 100.0, true),
                (Fmt(liste.Sum(x => x.Kaynak.SenetTahsilat)), 100.0, true),
                (Fmt(liste.Sum(x => x.Kaynak.ToplamTahsilat)), 130.0, true)
            });
            return l.ToArray();
        }

        /// <summary>
        /// The top border is 1 pixel only when ustCizgi is set, which draws the rule above the
        /// total row.
        /// </summary>
        private static StackPanel Satir(bool bold, bool ustCizgi, (string H, double W, bool Sag)[] hucreler)
        {
            var sp = new StackPanel
            {
                Orientation = Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
                BorderBrush = Cizgi,
                BorderThickness = new Thickness(0, ustCizgi ? 1 : 0, 0, 0)
            };
            foreach (var (H, W, Sag) in hucreler)
            {
                // Ellipsis trimming keeps long salesperson names inside the fixed cell width, so
                // later columns do not shift.
                sp.Children.Add(new TextBlock
                {
                    Text = H,
                    Width = W,
                    Foreground = Siyah,
                    FontWeight = bold ? Microsoft.UI.Text.FontWeights.SemiBold : Microsoft.UI.Text.FontWeights.Normal,
                    TextAlignment = Sag ? TextAlignment.Right : TextAlignment.Left,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    Padding = new Thickness(4, 6, 8, 6)
                });
            }
            return sp;
        }

        /// <summary>
        /// Turkish culture gives '.' as the thousands separator in the formatted totals.
        /// </summary>
        private static readonly System.Globalization.CultureInfo Tr = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");
        private static readonly Microsoft.UI.Xaml.Media.SolidColorBrush Siyah = new(Microsoft.UI.Colors.Black);
        private static readonly Microsoft.UI.Xaml.Media.SolidColorBrush Cizgi = new(Microsoft.UI.Colors.Gainsboro);

        /// <summary>
        /// N0 rounds to whole units, so 1234567.8m is shown as "₺1.234.568".
        /// </summary>
        private static string Fmt(decimal v) => "₺" + v.ToString("N0", Tr);
    }
}
