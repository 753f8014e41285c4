/*
 * Loads the catalog list through the view model when the page appears and cancels that load when
 * the user navigates away. It colors a card's border on hover, runs a light around the frame of
 * cards marked as new, and turns an item click into a local PDF that opens in the viewer page.
 * Each light element keeps its Storyboard in its Tag, and the Loaded handler, the visibility
 * callback and the Unloaded handler all read it from there. The Storyboard is built only on the
 * first Loaded where the sibling card's size is known.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Navigation;
using System;
using System.Linq;
using System.Numerics;
using MineDor.Desktop.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views
{
    // Yeni katalogların kartlarında, kart çerçevesi boyunca saat yönünde dolaşan bir ışık.
    // "Yeni" olmayan kartta ışık gizlidir ve animasyonu durur.
    public sealed partial class KatalogListePage : Page
    {
        /// <summary>
        /// Resolved from the app's service container when the page is constructed, so the view
        /// model type must be registered there.
        /// </summary>
        public KatalogListeViewModel ViewModel { get; } =
            App.Services.GetRequiredService<KatalogListeViewModel>();

        public KatalogListePage()
        {
            InitializeComponent();
        }

        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The load runs only when the command reports that it can execute, so a Loaded that
            // fires again does not push a call the command would refuse.
            if (ViewModel.LoadCommand.CanExecute(null))
                await ViewModel.LoadCommand.ExecuteAsync(null);
        }

        // Sayfadan çıkılırken süren yükleme iptal edilir.
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            ViewModel.LoadCommand.Cancel();
            base.OnNavigatedFrom(e);
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            // Geri gidilecek sayfa yoksa yığın temizlenip ana sayfaya dönülür.
            var nav = App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>();
            if (!nav.GoBack())
                nav.NavigateAndClearStack<HomePage>(null);
        }

        // ─── Hover highlight ──
        // Fare kartın üzerine gelince kenarlık "LorrelinGreen" kaynağıyla boyanır; çıkınca
        // yerel değer temizlenir ve kenarlık stildeki rengine döner.
        private void Kart_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            // The border changes only when the resource exists and is a Brush; otherwise it stays
            // as it is.
            if (sender is Microsoft.UI.Xaml.Controls.Border b
                && Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue("LorrelinGreen", out var okunan)
                && okunan is Brush yesil)
                b.BorderBrush = yesil;
        }

        private void Kart_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            // Clearing the local value rather than assigning a color lets the style's or theme's
            // brush apply again.
            if (sender is Microsoft.UI.Xaml.Controls.Border b)
                b.ClearValue(Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty);
        }

        // ─── Yeni kartlarında dönen ışık demeti ─────────────────────
        // Işık, kartla aynı panelde duran bir elemandır. İlk Loaded'da kardeş kartın ölçüsü
        // ve kenar boşluğuyla animasyon kurulup Tag'e konur; görünürlük değişince başlatılır
        // ya da durdurulur, eleman kaldırılınca durdurulur.
        private void YeniIsik_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is not FrameworkElement isik)
                return;

            // A Storyboard in Tag means setup already ran, so a later Loaded only restarts it, and
            // only while the light is visible.
            if (isik.Tag is Storyboard mevcut)
            {
                if (isik.Visibility == Visibility.Visible)
                    mevcut.Begin();
                return;
            }

            if (isik.Parent is not Panel panel)
                return;

            var kart = panel.Children.OfType<Microsoft.UI.Xaml.Controls.Border>().FirstOrDefault();
            if (kart == null)
                return;

            // ActualWidth is 0 before layout, so the declared Width is used instead; an unset
            // Width is NaN and setup is skipped. Tag then stays empty, so the next Loaded tries
            // again.
            double w = kart.ActualWidth > 0 ? kart.ActualWidth : kart.Width;
            double h = kart.ActualHeight > 0 ? kart.ActualHeight : kart.Height;
            if (double.IsNaN(w) || double.IsNaN(h) || w <= 0 || h <= 0)
                return;

            // The animation moves this transform, so the element needs a TranslateTransform as its
            // RenderTransform in markup.
            if (isik.RenderTransform is not TranslateTransform tasima)
                return;

            // The card's left and top margins shift the path, because the light and the card share
            // the same panel origin.
            var sb = Kur(tasima, w, h, kart.Margin.Left, kart.Margin.Top);
            isik.Tag = sb;
            // Registered only once, because this path runs only while Tag is still empty.
            isik.RegisterPropertyChangedCallback(UIElement.VisibilityProperty, (d, _) =>
            {
                if (d is FrameworkElement fe && fe.Tag is Storyboard s)
                {
                    if (fe.Visibility == Visibility.Visible)
                    {
                        s.Begin();
                        return;
                    }
                    s.Stop();
                }
            });
            isik.Unloaded += (s, _) =>
            {
                // Stop keeps the Storyboard in Tag, so the next Loaded can restart it without
                // building it again.
                if ((s as FrameworkElement)?.Tag is Storyboard sbDur)
                    sbDur.Stop();
            };

            if (isik.Visibility == Visibility.Visible)
                sb.Begin();
        }

        private const double KoseYaricapi = 14;
        private const double TurSuresiMs = 2_600;
        private const double IsikYaricapi = 7;

        // Işığın çerçeve boyunca sabit hızla dolaşması için noktalar arası uzunluğa göre
        // zamanlanmış X/Y anahtar kareleri üretilir.
        private static Microsoft.UI.Xaml.Media.Animation.Storyboard Kur(
            Microsoft.UI.Xaml.Media.TranslateTransform tasima,
            double w, double h, double ox, double oy)
        {
            // The translate moves the light's top-left corner, so the start point is moved up and
            // left by the light's radius.
            double x0 = ox - IsikYaricapi, y0 = oy - IsikYaricapi;

            // Köşeleri kırpılmış dikdörtgen üzerinde saat yönünde noktalar.
            var n = new (double X, double Y)[]
            {
                (x0 + KoseYaricapi,     y0),
                (x0 + w - KoseYaricapi, y0),
                (x0 + w,                y0 + KoseYaricapi),
                (x0 + w,                y0 + h - KoseYaricapi),
                (x0 + w - KoseYaricapi, y0 + h),
                (x0 + KoseYaricapi,     y0 + h),
                (x0,                    y0 + h - KoseYaricapi),
                (x0,                    y0 + KoseYaricapi),
                (x0 + KoseYaricapi,     y0)
            };

            // d[i] is the path length from the first point up to point i. For a 200×100 card, each
            // top segment is 172, each diagonal is about 19.8 and each side segment is 72, which
            // gives a total of about 567.2.
            var d = new double[n.Length];
            for (int i = 1; i < n.Length; i++)
            {
                double dx = n[i].X - n[i - 1].X, dy = n[i].Y - n[i - 1].Y;
                d[i] = d[i - 1] + Math.Sqrt(dx * dx + dy * dy);
            }
            double topFark = d[^1];
            if (topFark <= 0) return new Storyboard();

            var ax = new DoubleAnimationUsingKeyFrames { RepeatBehavior = RepeatBehavior.Forever };
            var ay = new DoubleAnimationUsingKeyFrames { RepeatBehavior = RepeatBehavior.Forever };
            // The last point repeats the first at the full lap time, so each Forever repeat starts
            // where the previous lap ended.
            for (int i = 0; i < n.Length; i++)
            {
                // Key time is the lap time scaled by the distance covered so far, so in the
                // example above the second point falls at about 2600×172/567.2 ≈ 788 ms.
                var sure = KeyTime.FromTimeSpan(
                    TimeSpan.FromMilliseconds(TurSuresiMs * d[i] / topFark));
                ax.KeyFrames.Add(new LinearDoubleKeyFrame { KeyTime = sure, Value = n[i].X });
                ay.KeyFrames.Add(new LinearDoubleKeyFrame { KeyTime = sure, Value = n[i].Y });
            }

            // The "X" and "Y" property paths refer to the TranslateTransform's own offsets.
            Storyboard.SetTarget(ax, tasima); Storyboard.SetTargetProperty(ax, "X");
            Storyboard.SetTarget(ay, tasima); Storyboard.SetTargetProperty(ay, "Y");

            var sb = new Storyboard();
            sb.Children.Add(ax); sb.Children.Add(ay);
            return sb;
        }

        private async void Item_Click(object sender, ItemClickEventArgs e)
        {
            // Handler üç GridView'e bağlı; tıklanan öğe e.ClickedItem üzerinden alınıyor.
            if (e.ClickedItem is not KatalogSatir satir || string.IsNullOrEmpty(satir.Katalog.DosyaUrl))
                return;

            // İndirme sürerken yeni tıklama yok sayılır.
            if (satir.Indiriliyor) return;

            // Returns a local file path, or null when there is nothing to open; null ends the
            // click without navigation.
            var yollanmis = await ViewModel.HazirlaAsync(satir);
            if (yollanmis == null) return;

            // The display name doubles as the file name with ".pdf" appended, and the prepared
            // local path is passed through YerelDosyaYolu.
            var args = new PdfViewArg(satir.Ad, null, $"{satir.Ad}.pdf")
            {
                YerelDosyaYolu = yollanmis
            };
            App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>()
               .Navigate<PdfViewerPage>(args);
        }
    }
}
