/*
 * Reformats the price and rate boxes while the user types and shows or hides the profit column as
 * the view model's KarVar changes. Each TextChanging handler formats the raw text, and BicimUygula
 * writes it back and moves the caret. _bicimYaziliyor stops the handlers from reacting to that
 * write.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using MineDor.Core.Util;

namespace MineDor.Desktop.Views;

/// <summary>
/// İskonto ve kâr hesabı sayfası. Girdiler yazılırken biçimlenir, kâr
/// bölümü kapalıyken kâr sütunu gizlenir.
/// </summary>
public sealed partial class IskontoHesaplamaPage : Page
{
    public IskontoHesaplamaViewModel ViewModel { get; } =
        App.Services.GetRequiredService<IskontoHesaplamaViewModel>();

    /// <summary>
    /// Price text after the last handled change; a shorter new text means a deletion.
    /// </summary>
    private string _listeOnceki = string.Empty;
    /// <summary>
    /// True only while BicimUygula assigns Text, so the TextChanging raised by that assignment
    /// returns at once.
    /// </summary>
    private bool _bicimYaziliyor;

    public IskontoHesaplamaPage()
    {
        InitializeComponent();
        ViewModel.PropertyChanged += ViewModelDegisti;
        // PropertyChanged reports only later changes, so the starting width is set here.
        KarKolonunuTazele();
    }

    private void ViewModelDegisti(object? gonderen, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IskontoHesaplamaViewModel.KarVar))
        {
            KarKolonunuTazele();
        }
    }

    private void KarKolonunuTazele()
    {
        // Star width 1 takes the remaining space; width 0 hides the column.
        KarKolonu.Width = ViewModel.KarVar
            ? new GridLength(1, GridUnitType.Star)
            : new GridLength(0);
    }

    private void ListeFiyati_TextChanging(TextBox sender, TextBoxTextChangingEventArgs args)
    {
        if (_bicimYaziliyor) return;
        var giden = sender.Text;
        BicimUygula(sender, giden, TutarGirdi.Yaz(
            giden, giden.Length < _listeOnceki.Length, 9), '.');
        // Saved after formatting, so the next comparison uses the text actually shown.
        _listeOnceki = sender.Text;
    }

    private void IskontoOrani_TextChanging(TextBox sender, TextBoxTextChangingEventArgs args)
        => OraniBicimle(sender, 100);

    private void KarOrani_TextChanging(TextBox sender, TextBoxTextChangingEventArgs args)
        => OraniBicimle(sender, 1000);

    private void OraniBicimle(TextBox kutu, double tavan)
    {
        if (_bicimYaziliyor) return;
        var ham = kutu.Text;
        BicimUygula(kutu, ham, OranGirdi.Bicimle(ham, tavan), '\0');
    }

    private void BicimUygula(TextBox kutu, string ham, string bicimli, char dolgu)
    {
        // When nothing changed, neither the text nor the caret is touched.
        if (bicimli == ham) return;
        // The caret is computed from the old text before Text is replaced.
        var imlec = GirdiImleci.Tasi(ham, kutu.SelectionStart, bicimli, dolgu);
        _bicimYaziliyor = true;
        kutu.Text = bicimli;
        // The clamp keeps the caret inside the new text.
        kutu.SelectionStart = Math.Clamp(imlec, 0, bicimli.Length);
        _bicimYaziliyor = false;
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When there is no page to go back to, opens HomePage with an empty history.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }
}
