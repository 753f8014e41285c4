/*
 * Code-behind for a WinUI page that opens a new account record. Its view model is built from
 * services in App.Services and loaded when the page loads. After that, the page copies view-model
 * state into the province, tax-office and representative controls. The province and tax-office
 * boxes suggest at most eight entries, matched as substrings on Turkish-normalized text. Only a
 * chosen suggestion updates the view model. Saving asks for confirmation, calls KaydetAsync, then
 * shows either the error text or the new code, and goes back asking the list page to highlight
 * that code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Api.Client.Dtos;
using MineDor.Api.Client.Kurallar;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Yeni cari açma: VKN sorgusu, mevcut cariler, il ve vergi dairesi seçimi, onaylı kayıt.
/// </summary>
public sealed partial class CariAcmaPage : Page
{
    /// <summary>Öneri listesi limiti.</summary>
    private const int OneriMax = 8;

    /// <summary>En az bu kadar harf yazılmadan hiç öneri çıkmaz.</summary>
    private const int OneriEnAzHarf = 2;

    /// <summary>
    /// The view model is created in a field initializer, so all three services must be registered
    /// before this page is constructed, or GetRequiredService throws.
    /// </summary>
    public CariAcmaViewModel ViewModel { get; } = new(
        App.Services.GetRequiredService<MineDor.Api.Client.ILorrelinApi>(),
        App.Services.GetRequiredService<MineDor.Api.Client.ILorrelinYazmaApi>(),
        App.Services.GetRequiredService<MineDor.Core.Abstractions.IAuthService>());

    /// <summary>
    /// Holds the text boxes that already have a caret restore queued, so a burst of TextChanged
    /// events queues only one restore per box.
    /// </summary>
    private readonly HashSet<TextBox> _imlecOnarimi = new();

    public CariAcmaPage()
    {
        InitializeComponent();

        ViewModel.PropertyChanged += (_, e) =>
        {
            // A null or empty property name means every property changed, so that case also
            // refreshes the province text; the refresh is queued on the page's dispatcher instead
            // of running inside the event.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(CariAcmaViewModel.IlAdi))
                DispatcherQueue.TryEnqueue(IlSecimiTazele);
        };
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // ConfigureAwait(true) resumes on the UI thread, which the following control updates need;
        // loading comes first so representatives and the province selection exist before they are
        // shown.
        await ViewModel.BaslatAsync().ConfigureAwait(true);
        TemsilciSeceneklerineDoldur();
        IlSecimiTazele();
        VknKutu.Focus(FocusState.Programmatic);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        Geri(null);
    }

    private void Geri(string? yeniCariKodu)
    {
        Frame frame = Frame;
        // With a non-empty new code and back history, the page goes back and, if it lands on the
        // list page, highlights the code. Without history it opens a fresh list page with no
        // highlight. A null code is a plain back step.
        if (yeniCariKodu is { Length: > 0 } && frame.CanGoBack)
        {
            frame.GoBack();
            if (frame.Content is CariListePage liste)
                liste.YeniCariyiVurgula(yeniCariKodu);
            return;
        }
        if (!frame.CanGoBack)
        {
            frame.Navigate(typeof(CariListePage));
            return;
        }
        frame.GoBack();
    }

    private void TekrarDene_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.SorgulariYenidenDene();
    }

    private void Doldur_Click(object sender, RoutedEventArgs e)
    {
        // The clicked element's Tag must carry an existing-account DTO; any other sender is
        // ignored. The province box is refreshed afterwards to show whatever province the view
        // model now holds.
        if (sender is not FrameworkElement { Tag: VknMevcutCariDto dolgulu }) return;
        ViewModel.MevcuttanDoldur(dolgulu);
        IlSecimiTazele();
    }

    private void BuyukHarf_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Add returns false when this box already has a restore pending, so only the first change
        // in a burst records the caret.
        if (sender is not TextBox kutu || !_imlecOnarimi.Add(kutu)) return;
        int imlec = kutu.SelectionStart;
        DispatcherQueue.TryEnqueue(() =>
        {
            _imlecOnarimi.Remove(kutu);
            // The saved caret is restored only if the text is still long enough: a caret saved at
            // 5 is skipped when the text is now 3 characters long.
            if (imlec <= kutu.Text.Length && kutu.SelectionStart != imlec)
                kutu.SelectionStart = imlec;
        });
    }

    private string IlGosterimi() => ViewModel.Durum.SeciliIl?.SeciliGosterim ?? string.Empty;

    private void Il_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        // UserInput DEĞİLSE yazan kullanıcı DEĞİL demektir: TextChanged, SuggestionChosen
        // içinden `sender.Text = SeciliGosterim` set'iyle tekrar tetiklenir.
        if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput)
            return;
        // The query and each candidate are normalized the same way, so the ordinal Contains
        // compares like with like. Empty input hides the hint and clears the list. One character
        // shows the hint and clears the list. Two or more characters give up to eight matches.
        string q = TurkceArama.Normalize(sender.Text);
        IlEsikIpucu.Visibility = q.Length > 0 && q.Length < OneriEnAzHarf ? Visibility.Visible : Visibility.Collapsed;
        if (q.Length < OneriEnAzHarf) { sender.ItemsSource = null; return; }
        sender.ItemsSource = ViewModel.Iller
            .Where(i => TurkceArama.Normalize(i.AramaSamani).Contains(q, StringComparison.Ordinal))
            .Take(OneriMax)
            .ToList();
    }

    private void Il_SuggestionChosen(AutoSuggestBox sender, AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        if (args.SelectedItem is not IlDto il) return;
        ViewModel.IlSecildi(il);
        sender.Text = il.SeciliGosterim;
        IlEsikIpucu.Visibility = Visibility.Collapsed;
    }

    private void Il_LostFocus(object sender, RoutedEventArgs e)
    {
        // Kutuda ELLE yazılmış ama seçilmemiş metin DEĞER sayılmaz: geri yaz.
        IlEsikIpucu.Visibility = Visibility.Collapsed;
        string gosterim = IlGosterimi();
        // The box is reset to the selected province's display text, or emptied when nothing is
        // selected.
        if (IlKutu.Text != gosterim) IlKutu.Text = gosterim;
    }

    /// <summary>Arama sonucu dönünce (geçiş/başlangıç) kutu metni seçimle aynı olmalı.</summary>
    private void IlSecimiTazele()
    {
        string gosterim = IlGosterimi();
        // Unlike losing focus, an empty display string leaves the box untouched, so typed text
        // survives while no province is selected.
        if (gosterim.Length > 0 && IlKutu.Text != gosterim) IlKutu.Text = gosterim;
    }

    private void Grup_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement { Tag: string grup }) return;
        // The tag "VADELI" sets the deferred-payment group; any other string tag sets it to false.
        ViewModel.VadeliMi = grup == "VADELI";
    }

    // --- Vergi dairesi öneri listesi ---

    private void Daire_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput)
            return;
        string q = TurkceArama.Normalize(sender.Text);
        DaireEsikIpucu.Visibility = q.Length > 0 && q.Length < OneriEnAzHarf ? Visibility.Visible : Visibility.Collapsed;
        if (q.Length < OneriEnAzHarf) { sender.ItemsSource = null; return; }
        // Suggestions are bare names, so the chosen-suggestion handler maps the chosen name back
        // to its record.
        sender.ItemsSource = ViewModel.VergiDaireleri
            .Where(d => TurkceArama.Normalize(d.Ad).Contains(q, StringComparison.Ordinal))
            .Take(OneriMax)
            .Select(d => d.Ad)
            .ToList();
    }

    private void Daire_SuggestionChosen(AutoSuggestBox sender, AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        if (args.SelectedItem is not string ad) return;
        // The lookup uses exact name equality, and the first match wins if names repeat; if no
        // record matches, only the hint is hidden.
        VergiDairesiDto? daire = ViewModel.VergiDaireleri.FirstOrDefault(d => d.Ad == ad);
        if (daire is not null) ViewModel.VergiDairesiSecildi(daire);
        DaireEsikIpucu.Visibility = Visibility.Collapsed;
    }

    // --- Temsilci: kayıtlı plasiyerler; boşsa el girişi ---

    private void Temsilci_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Selections that are not strings are ignored, leaving the code unchanged.
        if (TemsilciKutu.SelectedItem is string kod)
            ViewModel.TemsilciKodu = kod;
    }

    private void TemsilciSeceneklerineDoldur()
    {
        // The list is Plasiyerler when choosing from a list, otherwise a snapshot of
        // TemsilciSecenekleri; the cast to object lets the two branch types meet. A code already
        // held is then preselected.
        TemsilciKutu.ItemsSource = ViewModel.TemsilciListedenSecilir
            ? ViewModel.Plasiyerler
            : (object)ViewModel.TemsilciSecenekleri.ToList();
        if (ViewModel.TemsilciKodu is { Length: > 0 } kod)
            TemsilciKutu.SelectedItem = kod;
    }

    private async void Kaydet_Click(object sender, RoutedEventArgs e)
    {
        // An unsaveable state returns silently, with no dialog.
        if (!ViewModel.Kaydedilebilir)
            return;

        CariAcmaDurum d = ViewModel.Durum;
        var icerik = new StackPanel { Spacing = 8 };
        icerik.Children.Add(new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            Text = $"{d.Unvan}\n{d.Vkn} · {ViewModel.IlAdi} / {d.Ilce}\n" +
                   $"Temsilci: {d.TemsilciKodu} · " +
                   (d.Grup == CariAcmaGrubu.Vadeli ? $"Vadeli {d.VadeGunu} gün" : "Peşin"),
        });
        if (d.MukellefiyetBilinmiyor)
            icerik.Children.Add(new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Text = "e-Fatura/e-İrsaliye bilgisi alınamadı; kart mükellef DEĞİL olarak " +
                       "açılacak. Düzeltme Mikro'dan yapılır.",
            });
        // Close is the default button, so pressing Enter cancels instead of creating the record.
        var onay = new ContentDialog
        {
            Title = "Cari açılsın mı?",
            Content = icerik,
            PrimaryButtonText = "Cariyi Aç",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
        };
        onay.XamlRoot = XamlRoot;
        // Any result other than Primary, including closing the dialog, stops before saving.
        if (await MineDor.Desktop.Controls.DiyalogStili.ButonDili(
                onay, MineDor.Desktop.Controls.DiyalogRol.Onay,
                MineDor.Desktop.Controls.DiyalogRol.Notr,
                MineDor.Desktop.Controls.DiyalogRol.Vazgec).ShowAsync()
            != ContentDialogResult.Primary)
            return;

        await ViewModel.KaydetAsync().ConfigureAwait(true);

        // The error is checked before the result; a non-empty error shows a dialog and keeps the
        // page open for correction.
        string? hata = ViewModel.HataMesaji;
        if (hata is { Length: > 0 })
        {
            var hatali = new ContentDialog
            {
                Title = "Cari açılamadı",
                Content = hata,
                CloseButtonText = "Tamam",
            };
            hatali.XamlRoot = XamlRoot;
            await MineDor.Desktop.Controls.DiyalogStili.ButonDili(
                hatali, MineDor.Desktop.Controls.DiyalogRol.Onay,
                MineDor.Desktop.Controls.DiyalogRol.Notr,
                MineDor.Desktop.Controls.DiyalogRol.Vazgec).ShowAsync();
            return;
        }

        // With no error and no result, nothing is shown and the page stays.
        if (ViewModel.Sonuc is { } sonuc)
        {
            string mesaj = $"{sonuc.CariKod} açıldı.";
            if (ViewModel.UyariVar) mesaj += "\n" + ViewModel.UyariMetni;
            var tamam = new ContentDialog
            {
                Title = "Cari açıldı",
                Content = mesaj,
                CloseButtonText = "Tamam",
            };
            tamam.XamlRoot = XamlRoot;
            await MineDor.Desktop.Controls.DiyalogStili.ButonDili(
                tamam, MineDor.Desktop.Controls.DiyalogRol.Onay,
                MineDor.Desktop.Controls.DiyalogRol.Notr,
                MineDor.Desktop.Controls.DiyalogRol.Vazgec).ShowAsync();
            Geri(sonuc.CariKod);
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Runs after the base handler, on every navigation away, including the back step after a
        // successful save.
        ViewModel.SayfaKapandi();
    }
}
