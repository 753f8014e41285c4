namespace MineDor.Desktop.Views {
    public sealed partial class FaturaSubePage : global::Microsoft.UI.Xaml.Controls.Page {

        public MineDor.Desktop.ViewModels.FaturaSubeViewModel ViewModel { get; } = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<MineDor.Desktop.ViewModels.FaturaSubeViewModel>(App.Services);

        public FaturaSubePage() {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            => MineDor.Desktop.Services.RolGuard.GelistiriciDegilseYonlendir();

        private void Back_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) {
            var nav = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<MineDor.Desktop.Services.INavigationService>(App.Services);
            if (!nav.GoBack())
                nav.NavigateAndClearStack<Views.HomePage>(null);
        }
    }
}
