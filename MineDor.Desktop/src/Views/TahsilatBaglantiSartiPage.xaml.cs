using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using MineDor.Core.Models;

namespace MineDor.Desktop.Views;

/// <summary>Tahsilat bağlantı şartı sayfası — <see cref="TahsilatBaglantiSartiArg"/> ile gelir.</summary>
public sealed partial class TahsilatBaglantiSartiPage : Page, IGeriIsteyenSayfa
{
    public TahsilatBaglantiSartiViewModel ViewModel { get; } =
        App.Services.GetRequiredService<TahsilatBaglantiSartiViewModel>();

    private CancellationTokenSource? _cts;

    /// <summary>Aynı anda tek çıkış-onayı diyaloğu açılır; art arda tıklama yığmaz.</summary>
    private bool _cikisOnayiAcik;

    public TahsilatBaglantiSartiPage()
    {
        InitializeComponent();
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // The guard has already redirected, so nothing is loaded.
        if (RolGuard.PosGecilenYoksaYonlendir()) return;

        // Without the expected argument, the page stays unloaded.
        if (e.Parameter is not TahsilatBaglantiSartiArg arg) return;

        // This token is cancelled in OnNavigatedFrom, so a load still running after leaving is
        // abandoned.
        _cts = new CancellationTokenSource();
        await ViewModel.YukleAsync(arg.MakbuzId, arg.Akis, arg.Kesim, _cts.Token);

        // Alan ancak yüklemeden sonra etkin olur; etkin değilse odak verilmez.
        if (ViewModel.AlanEtkin)
        {
            SartKutusu.Focus(FocusState.Programmatic);
            // The caret is placed at the end of any existing text so typing continues from there.
            SartKutusu.SelectionStart = SartKutusu.Text.Length;
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        _cts?.Cancel();
        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Geri — henüz kaydedilmemiş bağlantı şartı varsa önce sorulur.
    /// </summary>
    private void Back_Click(object sender, RoutedEventArgs e) => GeriIste();

    /// <summary>
    /// Geri istekleri buradan geçer. Kaydedilmemiş metin yoksa doğrudan sürdürülür; varsa önce
    /// Kaydet / Çık / Vazgeç seçenekli modal onay diyaloğu açılır.
    /// </summary>
    public async void GeriIste()
    {
        // Every way out is ignored while a move or save is in progress or an exit dialog is
        // already open. This stops repeated back requests from stacking navigations or dialogs.
        if (ViewModel.Ilerliyor || ViewModel.Kaydediliyor || _cikisOnayiAcik) return;

        if (!ViewModel.KaydedilmemisVar)
        {
            await SurdurAsync();
            return;
        }

        var mesaj = TahsilatBaglantiSarti.CikisOnayi(ViewModel.Kayitli, ViewModel.Metin);
        var dialog = new ContentDialog
        {
            Title = mesaj.Baslik,
            Content = mesaj.Govde,
            PrimaryButtonText = mesaj.KaydetEtiketi,
            SecondaryButtonText = mesaj.CikEtiketi,
            CloseButtonText = "Vazgeç",
            IsPrimaryButtonEnabled = ViewModel.Kaydedilebilir,
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };

        // When the pending change is a deletion, Save is styled as the dangerous action and Exit
        // becomes secondary. Otherwise, Exit is the dangerous one.
        dialog.ButonDili(mesaj.Silme ? DiyalogRol.Yikici : DiyalogRol.Onay, mesaj.Silme ? DiyalogRol.Notr : DiyalogRol.Yikici, DiyalogRol.Vazgec);

        // The flag is reset in finally, so an exception or any dialog result makes exit possible
        // again.
        _cikisOnayiAcik = true;
        try
        {
            var sonuc = await dialog.ShowAsync();
            if (sonuc == ContentDialogResult.Primary)
            {
                await KaydetVeSurdurAsync();
            }
            else if (sonuc == ContentDialogResult.Secondary)
            {
                await SurdurAsync();
            }
        }
        finally
        {
            _cikisOnayiAcik = false;
        }
    }

    private async void Kaydet_Click(object sender, RoutedEventArgs e) => await KaydetVeSurdurAsync();

    private async void Yok_Click(object sender, RoutedEventArgs e) => await DevamAsync(yokSecildi: true);

    private async void SimdilikGec_Click(object sender, RoutedEventArgs e) => await DevamAsync(yokSecildi: true);

    private async void TekrarDene_Click(object sender, RoutedEventArgs e) => await ViewModel.TekrarYukleAsync();

    private void NotAcKapa_Click(object sender, RoutedEventArgs e) => ViewModel.NotAcik = !ViewModel.NotAcik;

    /// <summary>Kaydeder; kayıt başarılıysa sürdürür.</summary>
    private async Task KaydetVeSurdurAsync()
    {
        // A failed save keeps the user on the page with the text intact.
        if (!await ViewModel.KaydetAsync()) return;

        await SurdurAsync();
    }

    /// <summary>Akış modunda devam edilir, değilse geri dönülür.</summary>
    private async Task SurdurAsync()
    {
        if (ViewModel.Akis)
        {
            await DevamAsync(yokSecildi: false);
        }
        else
        {
            GeriDon();
        }
    }

    /// <summary>
    /// Makbuz PDF'i üretilebildiyse PDF görüntüleyiciye geçilir; üretilemediyse geri dönülür
    /// (akışta önce kesim bildirimi bırakılır).
    /// </summary>
    private async Task DevamAsync(bool yokSecildi)
    {
        // Ilerliyor is set before the PDF await, so a second call that arrives during generation
        // returns here instead of pushing the viewer twice.
        if (ViewModel.Ilerliyor) return; // Yok ile Kaydet art arda — ikincisi sessiz düşsün, çift push olmasın

        ViewModel.YokSecildi = yokSecildi;
        ViewModel.Ilerliyor = true;
        var pdf = await ViewModel.PdfAsync();

        var nav = App.Services.GetRequiredService<INavigationService>();
        bool yerlesti;
        if (pdf is { Length: > 0 } && ViewModel.PdfDosyaAdi is { } dosya)
        {
            yerlesti = nav.NavigateAndRemoveCurrent<PdfViewerPage>(new PdfViewArg(
                Title: "Tahsilat Makbuzu",
                Bytes: pdf,
                Filename: dosya));
        }
        else
        {
            // Akis is read once so the notice and the fallback use the same value.
            var akis = ViewModel.Akis;
            if (akis)
            {
                // PDF üretilemedi ama akış sürüyor — kesim bildirimi bırakılır
                TahsilatKesimBildirimi.Birak(TahsilatBaglantiSarti.PdfsizBitisMetni(ViewModel.KesimEtiketi));
            }

            // If there is no back entry, the app goes to Home with a cleared stack. In flow mode,
            // the cut notice left above is consumed first.
            yerlesti = nav.GoBack();
            if (!yerlesti)
            {
                if (akis) TahsilatKesimBildirimi.Tuket();
                yerlesti = nav.NavigateAndClearStack<HomePage>();
            }
        }

        // Hiçbir yere gidilemediyse Ilerliyor açık kalmasın — yoksa sayfa kilitli kalır.
        if (!yerlesti) ViewModel.Ilerliyor = false;
    }

    private static void GeriDon()
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        if (nav.GoBack()) return;
        nav.NavigateAndClearStack<HomePage>();
    }
}
