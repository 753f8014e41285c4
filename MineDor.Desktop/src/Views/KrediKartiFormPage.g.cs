namespace MineDor.Desktop.Views
{
    public sealed partial class KrediKartiFormPage : global::Microsoft.UI.Xaml.Controls.Page
    {
            public global::MineDor.Desktop.ViewModels.KrediKartiFormViewModel ViewModel { get; } = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::MineDor.Desktop.ViewModels.KrediKartiFormViewModel>(App.Services);

            public KrediKartiFormPage()
            {
                this.InitializeComponent();
                ViewModel.PropertyChanged += (_, e) =>
                {
                    if (e.PropertyName == nameof(ViewModel.Kaydedildi) && ViewModel.Kaydedildi)
                    {
                        var nav = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::MineDor.Desktop.Services.INavigationService>(App.Services);
                        if (!nav.GoBack())
                            nav.NavigateAndClearStack<KrediKartiListePage>();
                    }
                };
            }

            protected override async void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
            {
                base.OnNavigatedTo(e);
                if (global::MineDor.Desktop.Services.RolGuard.GelistiriciDegilseYonlendir()) return;
                if (e.Parameter is int id)
                    await ViewModel.DoldurAsync(id);
            }

            private async void Page_Loaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => await global::System.Threading.Tasks.Task.CompletedTask;
            private void Back_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                var nav = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::MineDor.Desktop.Services.INavigationService>(App.Services);
                if (!nav.GoBack())
                    nav.NavigateAndClearStack<KrediKartiListePage>();
            }
    }
}
