/*
 * Hosts a form whose view model comes from App.Services; when the view model raises Olusturuldu
 * with an id, the page navigates to GeriBildirimThreadPage for that id.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class GeriBildirimYeniPage : Page
{
    public GeriBildirimYeniViewModel ViewModel { get; } = App.Services.GetRequiredService<GeriBildirimYeniViewModel>();

    public GeriBildirimYeniPage()
    {
        InitializeComponent();
        ViewModel.Olusturuldu += OnOlusturuldu;
    }

    private void OnOlusturuldu(long id)
    {
        App.Services.GetRequiredService<INavigationService>()
            .Navigate<GeriBildirimThreadPage>(new GeriBildirimThreadArg(id, false));
    }

    private void Kategori_Checked(object sender, RoutedEventArgs e)
    {
        // Only a RadioButton whose Tag is a string sets Kategori; any other sender or Tag leaves
        // it unchanged.
        if (sender is RadioButton rb && rb.Tag is string tag) ViewModel.Kategori = tag;
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When GoBack returns false, the page goes to HomePage and clears the navigation stack.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }
}
