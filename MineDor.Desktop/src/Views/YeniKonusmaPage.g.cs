using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views
{
    public sealed partial class YeniKonusmaPage : Page
    {
        public YeniKonusmaViewModel ViewModel { get; } = App.Services.GetRequiredService<YeniKonusmaViewModel>();

        public YeniKonusmaPage()
        {
            InitializeComponent();
            ViewModel.KonusmaOlusturuldu += OnKonusmaOlusturuldu;
        }

        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {
            if (ViewModel.YukleCommand.CanExecute(null))
            {
                await ViewModel.YukleCommand.ExecuteAsync(null);
            }
        }

        private void OnKonusmaOlusturuldu(long konusmaId)
        {
            App.Services.GetRequiredService<INavigationService>().Navigate<MesajEkraniPage>(konusmaId);
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            INavigationService navigation = App.Services.GetRequiredService<INavigationService>();
            if (!navigation.GoBack())
            {
                navigation.NavigateAndClearStack<HomePage>(null);
            }
        }

        private void ListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.ClickedItem is KullaniciSatir satir)
            {
                ViewModel.SecimDegistirCommand.Execute(satir);
            }
        }
    }
}
