using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Tahsilat makbuzu detay ekrani: cek/senet bilgisi, vade tarihleri,
/// enstruman dagilimi, tutar ve olusturan bilgisi; teslim, iptal ve PDF
/// aksiyonlari. Uygulama diger sayfalariyla ayni Page tabanli kalip uzerinden
/// DI ile cozulur.
/// </summary>
public sealed partial class TahsilatMakbuzDetayPage : Page
{
    public TahsilatMakbuzDetayViewModel ViewModel { get; }

    public TahsilatMakbuzDetayPage()
    {
        ViewModel = App.Services.GetRequiredService<TahsilatMakbuzDetayViewModel>();
        // ViewModel is resolved before InitializeComponent so x:Bind bindings in the XAML find a
        // non-null ViewModel when the component tree is built.
        InitializeComponent();
        // The dialog XamlRoot is taken on Loaded, since before that the page has no XamlRoot to
        // host dialogs.
        Loaded += (_, _) => ViewModel.PreviewIptalContext = WindowBackdrop.GetDialogXamlRoot(this);
        // A completed cancel closes the page (ViewModel_PropertyChanged).
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
    }

    /// <summary>Makbuz anahtarı <see cref="Models.TahsilatMakbuzDetayArg"/> ile gelir.</summary>
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        if (e.Parameter is Models.TahsilatMakbuzDetayArg arg)
            SetRouteContext(arg.Id, string.Empty);
    }

    public void SetRouteContext(double id, string kesilenFirma)
    {
        // The double id is truncated toward zero to long; fractional parts are dropped.
        ViewModel.SetRouteContext((long)id, kesilenFirma, MainPage.AktifKurum(this));
    }
}
