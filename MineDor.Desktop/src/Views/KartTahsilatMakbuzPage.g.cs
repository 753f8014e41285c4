namespace MineDor.Desktop.Views
{
    public sealed partial class KartTahsilatMakbuzPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public global::MineDor.Desktop.ViewModels.KartTahsilatMakbuzViewModel ViewModel { get; } = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::MineDor.Desktop.ViewModels.KartTahsilatMakbuzViewModel>(global::MineDor.Desktop.App.Services);
        public KartTahsilatMakbuzPage()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            if (e.Parameter is global::MineDor.Desktop.ViewModels.KartMakbuzArg arg)
                ViewModel.Initialize(arg);
        }

        private async void Page_Loaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (ViewModel.YukleCommand.CanExecute(null))
                await ViewModel.YukleCommand.ExecuteAsync(null);
        }

        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            ViewModel.YukleCommand.Cancel();
            base.OnNavigatedFrom(e);
        }

        private void Back_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            var nav = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::MineDor.Desktop.Services.INavigationService>(global::MineDor.Desktop.App.Services);
            if (!nav.GoBack())
                nav.NavigateAndClearStack<global::MineDor.Desktop.Views.HomePage>();
        }
    }
}
