/*
 * Code-behind for a page that totals dated amount rows: its buttons delegate to the view model,
 * and the date and amount text boxes are reformatted as the user types, with the caret moved to
 * match. The _bicimYaziliyor flag is shared by both input handlers so that writing formatted text
 * does not trigger formatting again. The calendar button records its flyout and row first, and the
 * selection handler later writes the picked date into that row.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Util;
using MineDor.Desktop.ViewModels;
namespace MineDor.Desktop.Views;
/// <summary>
/// Valörmatik — tarih ve tutar satırlarından ortalama vade tarihini, gününü ve toplam tutarı gösteren sayfa.
/// </summary>
public sealed partial class ValormatikPage : Page
{
    public ValormatikViewModel ViewModel { get; } = App.Services.GetRequiredService<ValormatikViewModel>();

    public ValormatikPage()
    {
        InitializeComponent();
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<Desktop.Services.INavigationService>();
        // GoBack returning false means there is no history, so the page falls back to HomePage and
        // clears the stack.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }

    private void Temizle_Click(object sender, RoutedEventArgs e) => ViewModel.Temizle();

    private void SatirEkle_Click(object sender, RoutedEventArgs e) => ViewModel.SatirEkle();

    private void Sil_Click(object sender, RoutedEventArgs e)
    {
        // The button's DataContext is the row it belongs to; any other sender is ignored.
        if (sender is FrameworkElement { DataContext: ValorSatir satir }) ViewModel.SatirSil(satir);
    }
    // -------- Girdi biçimlemesi ----------------------------------------

    /// <summary>
    /// Biçimli metin kutuya yazılırken tetiklenen TextChanging olaylarının yeniden biçimlemeye girmesini önler.
    /// </summary>
    private bool _bicimYaziliyor;

    private void Tarih_TextChanging(TextBox sender, TextBoxTextChangingEventArgs args)
    {
        if (_bicimYaziliyor) return;
        BicimUygula(sender, sender.Text, VadeTarihGirdi.Bicimle(sender.Text), '.');
    }

    private void Tarih_LostFocus(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: ValorSatir satir }) ViewModel.TarihiTamamla(satir);
    }

    private void Tutar_TextChanging(TextBox sender, TextBoxTextChangingEventArgs args)
    {
        if (_bicimYaziliyor) return;
        var ham = sender.Text;
        // Tag holds the text from the previous call, so a shorter new text is treated as a
        // deletion when passed to TutarGirdi.Yaz.
        var once = sender.Tag as string ?? string.Empty;
        BicimUygula(sender, ham, TutarGirdi.Yaz(ham, ham.Length < once.Length, 9), '.');
        // Stored after formatting, so the next comparison uses the formatted text.
        sender.Tag = sender.Text;
    }

    /// <summary>Biçimli metni kutuya yazar ve imleci biçimlemenin kaydırdığı konuma taşır.</summary>
    private void BicimUygula(TextBox kutu, string ham, string bicimli, char dolgu)
    {
        if (bicimli == ham) return;
        // The target caret is computed from SelectionStart in the raw text, before Text is
        // replaced.
        var hedef = GirdiImleci.Tasi(ham, kutu.SelectionStart, bicimli, dolgu);
        // Assigning Text raises TextChanging again; the flag makes that call return at once.
        _bicimYaziliyor = true;
        kutu.Text = bicimli;
        // The clamp keeps the caret within the new text.
        kutu.SelectionStart = Math.Clamp(hedef, 0, bicimli.Length);
        _bicimYaziliyor = false;
    }

    // -------- Tarih takvimi ----------------------------------------------

    /// <summary>Takvimin açıldığı satır.</summary>
    private ValorSatir? _takvimSatiri;
    private Flyout? _acikTakvim;
    private bool _takvimKuruluyor;

    private void Takvim_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not Button { Flyout: Flyout flyout } buton) return;
        _acikTakvim = flyout;
        _takvimSatiri = buton.DataContext as ValorSatir;
        if (flyout.Content is not CalendarView takvim) return;

        _takvimKuruluyor = true;
        takvim.SelectedDates.Clear();
        // The row's date is parsed with the default year; if it cannot be parsed, the calendar
        // opens with no selection.
        if (_takvimSatiri is not null && VadeTarihGirdi.Coz(_takvimSatiri.Tarih, ViewModel.VarsayilanYil) is { } t)
        {
            var gun = new DateTimeOffset(t.ToDateTime(TimeOnly.MinValue));
            takvim.SetDisplayDate(gun);
            takvim.SelectedDates.Add(gun);
        }
        _takvimKuruluyor = false;
    }

    private void Takvim_SecimDegisti(CalendarView sender, CalendarViewSelectedDatesChangedEventArgs args)
    {
        // Açılışta seçim buradan verildiğinde de olay tutuyor; elle tıklamadan kapanmasın.
        if (_takvimKuruluyor || args.AddedDates.Count == 0 || _takvimSatiri is null) return;
        // The picked date is formatted back into the row, and the flyout is closed.
        _takvimSatiri.Tarih = VadeTarihGirdi.Yaz(DateOnly.FromDateTime(args.AddedDates[0].DateTime));
        _acikTakvim?.Hide();
    }
}
