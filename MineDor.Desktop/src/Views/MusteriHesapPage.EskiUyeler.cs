/*
 * Customer-account page members that build the view model from the app container and load it once
 * the page is loaded. The back request, the choice of a suggested customer, and the add and edit
 * buttons are passed on to that view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.ApplicationModel.DataTransfer;

namespace MineDor.Desktop.Views;

// Left out of the build (see README): the constructor, ViewModel and OnNavigatedFrom repeat the
// built ones; HandleBackRequested, SuggestionChosen, Ekle and Duzenle call what stands nowhere.
public sealed partial class MusteriHesapPage : Page, IGeriIsteyenSayfa
{
    public MusteriHesapPage()
    {
        this.InitializeComponent();
        // Loading is hooked to Loaded rather than run in the constructor, and the handler runs
        // again each time Loaded fires.
        Loaded += async (_, _) => await ViewModel.LoadAsync();
    }

    public MusteriHesapViewModel ViewModel { get; } = App.GetRequiredService<MusteriHesapViewModel>();

    public void HandleBackRequested(bool oturumManuelGiris)
    {
        ViewModel.BackRequested(oturumManuelGiris);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Only a CariDto suggestion replaces the box text, with the view model's display text for it;
    /// any other item leaves the typed text.
    /// </summary>
    private void SuggestionChosen(AutoSuggestBox sender, AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        if (args.SelectedItem is MineDor.Api.Client.Dtos.CariDto secilen)
        {
            sender.Text = ViewModel.OneriMetni(secilen);
        }
    }

    private void Ekle(object sender, RoutedEventArgs e)
    {
        // Null marks that no existing row is given, unlike Duzenle, which passes the row held in
        // the clicked button's Tag.
        ViewModel.HesabiHazirla(null);
    }

    private void Duzenle(object sender, RoutedEventArgs e)
    {
        if (sender is Button b && b.Tag is MineDor.Desktop.ViewModels.PortalHesapSatiri s)
        {
            ViewModel.HesabiHazirla(s);
        }
    }
}
