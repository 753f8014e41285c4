/*
 * This user control shows a check's images in a zoomable, mouse-draggable gallery and passes its
 * button and menu actions on to CekGorselViewModel. The image is sized to the outer ScrollViewer,
 * so a zoom factor of 1 means the image fits the view. Double-click and wheel zoom both go through
 * YakinlastirYap, which keeps the point under the cursor fixed. Dragging uses pointer capture, and
 * the pressed, moved, released and capture-lost handlers share the _suruklemede and _sonNokta
 * fields. The share handlers pass the clipboard or save routine to ViewModel.PaylasAsync, with a
 * flag that picks the current image or all images.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using System.IO;
using MineDor.Core.Util;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Çekin görsel içeriği — üst panel, galeri, paylaş/sil.
/// </summary>
public sealed partial class CekGorselIcerik : UserControl
{
    /// <summary>Galeri görseli sol-basılı sürükleme durumu — sürüklemede.</summary>
    private bool _suruklemede;

    /// <summary>Sürüklemede son işlenen imleç noktası.</summary>
    private Windows.Foundation.Point _sonNokta;

    /// <summary>
    /// ViewModel is assigned before InitializeComponent, so markup that reads it during
    /// initialization finds it already set.
    /// </summary>
    public CekGorselIcerik(CekGorselViewModel viewModel)
    {
        ViewModel = viewModel;
        InitializeComponent();
    }

    public CekGorselViewModel ViewModel { get; }

    // ---------------------------------------------------------- ZOOM (GALERİ)

    // Fit-to-view: dış ScrollViewer boyutu değişince görseli de boyutlandır —
    // böylece sığdırma zaten 1.0 kalır; çift tık ise yakınlaştırır.
    private void Gorsel_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // The handler expects the outer ScrollViewer with an Image as its content; any other
        // sender or content is ignored.
        if (sender is not ScrollViewer sv || sv.Content is not Image gorsel)
        {
            return;
        }

        // Yüksekliği de ver ki görsel her iki eksende de kaba sığsın.
        gorsel.Width = Math.Max(1, sv.ActualWidth);
        // Math.Max(1, …) keeps both sizes at least 1 when ActualWidth or ActualHeight is still 0
        // during layout.
        gorsel.Height = Math.Max(1, sv.ActualHeight);
    }

    // Masaüstü: çift tık yakınlaştırma ile sığdırma arasında geçer, imlecin altına.
    private void Gorsel_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        if (sender is not ScrollViewer sv)
        {
            return;
        }

        // The target depends only on the current zoom factor, and the tap position is measured
        // relative to the viewer.
        var hedef = CekGorselKurallari.CiftTikHedefi(sv.ZoomFactor);
        YakinlastirYap(sv, (float)hedef, e.GetPosition(sv));
        e.Handled = true;
    }

    // Fare tekeri: zoomladığın yere (fare altındaki nokta) odaklı yakınlaştır.
    private void Gorsel_PointerWheelChanged(object sender, PointerRoutedEventArgs e)
    {
        if (sender is not ScrollViewer sv)
        {
            return;
        }
        var nokta = e.GetCurrentPoint(sv);
        var delta = nokta.Properties.MouseWheelDelta;
        if (delta == 0)
        {
            return;
        }
        // One wheel notch reports 120, so one notch up gives 1.2×, one down gives 1/1.2 ≈ 0.833×,
        // and a 240 delta gives 1.44×. The product is then clamped before it is applied.
        var adim = Math.Pow(1.2, delta / 120.0);
        var yeni = CekGorselKurallari.YakinlastirmayiSinirla(sv.ZoomFactor * adim);
        YakinlastirYap(sv, (float)yeni, nokta.Position);
        e.Handled = true;
    }

    // Görsel imlecin altında sabit kalacak şekilde yakınlaştır/uzaklaştır
    // (offset_yeni = (offset_eski + konum) * oran − konum).
    private static void YakinlastirYap(ScrollViewer sv, float yeni, Windows.Foundation.Point nokta)
    {
        var eski = sv.ZoomFactor;
        // A non-positive old factor would make the ratio undefined, and changes under 0.001 are
        // skipped as no-ops.
        if (eski <= 0 || Math.Abs(yeni - eski) < 0.001f)
        {
            return;
        }
        var oran = yeni / eski;
        // Example: offset 100, cursor X 50, zoom 1→2 gives a ratio of 2 and a new offset of
        // (100+50)*2−50 = 250. The content point 150 lands at 300, and 300−250 = 50, so it is
        // still under the cursor.
        var hOffset = (sv.HorizontalOffset + nokta.X) * oran - nokta.X;
        var vOffset = (sv.VerticalOffset + nokta.Y) * oran - nokta.Y;
        // disableAnimation is true, so offset and zoom are applied together at once and not
        // animated separately.
        sv.ChangeView(hOffset, vOffset, yeni, true);
    }

    // Sol-basılı sürükleme yalnız yakınlaştırılmış görselde.
    private void Gorsel_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // Tarayıcı/WPF davranışı: yakınlaştırılmış görsel mouse ile sürüklenip
        // gezdirilebilsin. Dokunma/kalem kaydırmayı (inertia) bozmasın diye yalnız
        // mouse ile algılanır; imleç görselin üzerinde basılırsa hareket aynı kapta
        // gelir.
        if (sender is not ScrollViewer sv || e.Pointer.PointerDeviceType != Microsoft.UI.Input.PointerDeviceType.Mouse)
        {
            return;
        }

        // At fit zoom (1 with a 0.001 tolerance) there is nothing to pan, so the press is left to
        // default handling.
        if (sv.ZoomFactor <= 1.001f)
        {
            return;
        }

        var nokta = e.GetCurrentPoint(sv);
        if (!nokta.Properties.IsLeftButtonPressed)
        {
            return;
        }

        // Dragging starts only if the capture succeeds, and Handled follows that result, so a
        // failed capture leaves the event unhandled.
        _suruklemede = sv.CapturePointer(e.Pointer);
        _sonNokta = nokta.Position;
        e.Handled = _suruklemede;
    }

    private void Gorsel_PointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (!_suruklemede || sender is not ScrollViewer sv)
        {
            return;
        }

        var imlec = e.GetCurrentPoint(sv).Position;
        // Moving the cursor right by dx lowers the offset by dx, so the content follows the
        // cursor. A null zoom keeps the current factor.
        sv.ChangeView(
            sv.HorizontalOffset - (imlec.X - _sonNokta.X),
            sv.VerticalOffset - (imlec.Y - _sonNokta.Y),
            null,
            true);
        // The last point is stored so each move applies only the distance since the previous
        // event.
        _sonNokta = imlec;
        e.Handled = true;
    }

    private void Gorsel_PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (!_suruklemede)
        {
            return;
        }

        // The flag is cleared before capture is released, so the capture-lost event that follows
        // finds the drag already ended.
        _suruklemede = false;
        (sender as UIElement)?.ReleasePointerCapture(e.Pointer);
    }

    // WinUI 3'te PointerReleased, Image/ScrollViewer dışına çıkarılan imlecin
    // bırakması için gelmeyebilir ("sürüklü kalma" hatası). PointerCaptureLost bunu
    // her durumda yakalar.
    private void Gorsel_PointerCaptureLost(object sender, PointerRoutedEventArgs e)
    {
        // Only the flag is reset here, because the capture is already gone when this event fires.
        _suruklemede = false;
    }

    // ------------------------------------------------------------ ETKİLEŞİM

    private async void HataEylemi_Click(object sender, RoutedEventArgs e)
    {
        await ViewModel.HataEylemiAsync();
    }

    private async void DosyadanEkle_Click(object sender, RoutedEventArgs e)
    {
        // When adding is disabled the click does nothing and no picker opens.
        if (!ViewModel.Durum.EkleAktif)
        {
            return;
        }

        try
        {
            var picker = new FileOpenPicker
            {
                ViewMode = PickerViewMode.Thumbnail,
                SuggestedStartLocation = PickerLocationId.PicturesLibrary,
            };
            foreach (var uzanti in CekGorselKurallari.DosyaUzantilari)
            {
                picker.FileTypeFilter.Add(uzanti);
            }
            // Desktop WinUI pickers must be tied to the app window handle before they are shown.
            InitializeWithWindow.Initialize(picker, App.WindowHandle);

            var dosya = await picker.PickSingleFileAsync();
            // A cancelled picker returns null and nothing is added.
            if (dosya is null)
            {
                return;
            }
            // Preparation is passed as a delegate, so the view model decides when to run it.
            await ViewModel.EkleAsync(() => CekGorselHazirla.HazirlaAsync(dosya));
        }
        catch (Exception ex)
        {
            // Exceptions from the picker, or from EkleAsync if they reach this point, become a
            // user-visible error message.
            ViewModel.HataGoster($"Dosya seçilemedi: {HataBildir.Mesaj(ex)}");
        }
    }

    // ---------------------------------------------------------------- PAYLAŞ

    // Menü her açılışta girdileri görsel sayısına göre kurar: toplu seçenek
    // varsa "Bu"/"Hepsi" ayrımı gösterilir, yoksa toplu girdiler gizlenir.
    private void PaylasMenusu_Opening(object sender, object e)
    {
        var sayi = ViewModel.Durum.Sayi;
        // The menu texts and visibility are rebuilt on every opening, so they always reflect the
        // current image count.
        var hepsiVar = CekGorselKurallari.HepsiSecenegiVar(sayi);

        KopyalaBuItem.Text = hepsiVar ? "Bu görseli panoya kopyala" : "Panoya kopyala";
        KaydetBuItem.Text = hepsiVar ? "Bu görseli farklı kaydet…" : "Farklı kaydet…";
        KopyalaHepsiItem.Text = $"Hepsini panoya kopyala ({sayi})";
        KaydetHepsiItem.Text = $"Hepsini klasöre kaydet… ({sayi})";
        var girdiler = hepsiVar ? Visibility.Visible : Visibility.Collapsed;
        KopyalaHepsiItem.Visibility = girdiler;
        KaydetHepsiItem.Visibility = girdiler;
    }

    private async void KopyalaBu_Click(object sender, RoutedEventArgs e)
    {
        // The boolean selects scope: false means the current image and true means all images, with
        // the same routine used for both.
        await ViewModel.PaylasAsync(false, PanoyaKopyalaAsync);
    }

    private async void KopyalaHepsi_Click(object sender, RoutedEventArgs e)
    {
        await ViewModel.PaylasAsync(true, PanoyaKopyalaAsync);
    }

    private async void KaydetBu_Click(object sender, RoutedEventArgs e)
    {
        await ViewModel.PaylasAsync(false, KaydetAsync);
    }

    private async void KaydetHepsi_Click(object sender, RoutedEventArgs e)
    {
        await ViewModel.PaylasAsync(true, KaydetAsync);
    }

    private void BilgiKopyala_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var paket = new Windows.ApplicationModel.DataTransfer.DataPackage
            {
                RequestedOperation = Windows.ApplicationModel.DataTransfer.DataPackageOperation.Copy,
            };
            // Only ViewModel.Baslik is copied, as plain text.
            paket.SetText(ViewModel.Baslik);
            Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(paket);
            ViewModel.BilgiGoster("Çek bilgisi panoya kopyalandı.");
        }
        catch (Exception ex)
        {
            ViewModel.HataGoster($"Panoya kopyalanamadı: {HataBildir.Mesaj(ex)}");
        }
    }

    private void BilgiKapat_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.BilgiKapat();
    }

    // Görselleri panoya kopyalar; sonuç metnini döndürür.
    private static async Task<string> PanoyaKopyalaAsync(IReadOnlyList<CekGorselDosyasi> dosyalar)
    {
        // A single image takes the single-file clipboard path, and any other count is sent as a
        // list of name and byte pairs.
        if (dosyalar.Count == 1)
        {
            await PdfPano.PanoyaKopyalaAsync(dosyalar[0].Bayt, dosyalar[0].Ad);
        }
        else
        {
            var paket = new List<(string Ad, byte[] Bayt)>();
            paket.AddRange(dosyalar.Select(d => (d.Ad, d.Bayt)));
            await PdfPano.PanoyaKopyalaCokluAsync(paket);
        }
        // The returned text becomes the result of the share call.
        return CekGorselKurallari.PanoyaKopyalandiMetni(dosyalar.Count);
    }

    // Tek görsel: kayıt iletişim kutusu çıkar; toplu: klasör seçtir ve her dosyayı
    // kendi adıyla oraya yazar.
    private static async Task<string> KaydetAsync(IReadOnlyList<CekGorselDosyasi> dosyalar)
    {
        if (dosyalar.Count == 1)
        {
            var dosya = dosyalar[0];
            // The extension taken from the name, for example ".png" from "a.png", becomes the
            // dialog's only file type choice.
            var uzanti = Path.GetExtension(dosya.Ad);
            var picker = new FileSavePicker
            {
                SuggestedFileName = dosya.Ad,
                SuggestedStartLocation = PickerLocationId.PicturesLibrary,
            };
            picker.FileTypeChoices.Add(
                CekGorselKurallari.DosyaTuruAdi(uzanti),
                new List<string> { uzanti });
            InitializeWithWindow.Initialize(picker, App.WindowHandle);

            var hedef = await picker.PickSaveFileAsync();
            if (hedef is null)
            {
                // Cancelling the dialog returns null instead of a message text.
                return null!;
            }
            await File.WriteAllBytesAsync(hedef.Path, dosya.Bayt);
            return CekGorselKurallari.KaydedildiMetni(1, hedef.Path);
        }

        var klasor = new FolderPicker
        {
            SuggestedStartLocation = PickerLocationId.PicturesLibrary,
            FileTypeFilter = { "*" },
        };
        InitializeWithWindow.Initialize(klasor, App.WindowHandle);

        var hedefKlasor = await klasor.PickSingleFolderAsync();
        if (hedefKlasor is null)
        {
            return null!;
        }
        foreach (var dosya in dosyalar)
        {
            // GenerateUniqueName makes a clashing or duplicate name get a distinct file name
            // instead of overwriting an existing file.
            var hedef = await hedefKlasor.CreateFileAsync(
                dosya.Ad, Windows.Storage.CreationCollisionOption.GenerateUniqueName);
            await Windows.Storage.FileIO.WriteBytesAsync(hedef, dosya.Bayt);
        }
        // The message reports the file count and the chosen folder path.
        return CekGorselKurallari.KaydedildiMetni(dosyalar.Count, hedefKlasor.Path);
    }

    // ------------------------------------------------------------------- SİL

    private void SilVazgec_Click(object sender, RoutedEventArgs e)
    {
        // Cancelling only hides the confirmation, and the selection is left unchanged.
        SilOnayi.Hide();
    }

    private async void SilOnayla_Click(object sender, RoutedEventArgs e)
    {
        // The confirmation is hidden before the delete is awaited, so it cannot be clicked again
        // while the delete runs.
        SilOnayi.Hide();
        await ViewModel.SilSeciliAsync();
    }
}
