namespace MineDor.Desktop.Views
{
    public sealed partial class VadeDetayPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public MineDor.Desktop.ViewModels.VadeDetayViewModel ViewModel { get; }
            = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions
                .GetRequiredService<MineDor.Desktop.ViewModels.VadeDetayViewModel>(App.Services);

        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            if (e.Parameter is string id) ViewModel.Initialize(id);
        }

        private async void Page_Loaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (ViewModel.YukleCommand.CanExecute(null))
                await ViewModel.YukleCommand.ExecuteAsync(null);
        }

        private void Back_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            var nav = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions
                .GetRequiredService<MineDor.Desktop.Services.INavigationService>(App.Services);
            if (!nav.GoBack())
                nav.NavigateAndClearStack<HomePage>();
        }
    }
}
