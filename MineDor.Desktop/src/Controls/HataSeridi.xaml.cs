/*
 * Shows a title and an optional message as a single line of text, plus a retry button that is
 * visible only while a command is set. Changes to the dependency properties run callbacks that
 * rebuild the text or toggle the button. The constructor runs both refreshes once, so the defaults
 * apply even if no property is ever set.
 */
using System.Windows.Input;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Yükleme hatalarını büyük kart yerine sessiz şerit olarak gösterir; komut verilmişse
/// yanında tekrar deneme düğmesi çıkar.
/// </summary>
public sealed partial class HataSeridi : UserControl
{
    /// <summary>
    /// Baslik and Mesaj share OnMetinChanged, so a change to either one rebuilds the combined text.
    /// </summary>
    public static readonly DependencyProperty BaslikProperty = DependencyProperty.Register(
        nameof(Baslik), typeof(string), typeof(HataSeridi),
        new PropertyMetadata(null, OnMetinChanged));

    public static readonly DependencyProperty MesajProperty = DependencyProperty.Register(
        nameof(Mesaj), typeof(string), typeof(HataSeridi),
        new PropertyMetadata(null, OnMetinChanged));

    public static readonly DependencyProperty TekrarCommandProperty = DependencyProperty.Register(
        nameof(TekrarCommand), typeof(ICommand), typeof(HataSeridi),
        new PropertyMetadata(null, OnTekrarCommandChanged));

    public HataSeridi()
    {
        // MesajText and TekrarButton are created here, so the two refresh calls must come after
        // this line.
        InitializeComponent();
        GuncelleMetin();
        GuncelleButon();
    }

    public string? Baslik
    {
        get => (string?)GetValue(BaslikProperty);
        set => SetValue(BaslikProperty, value);
    }

    public string? Mesaj
    {
        get => (string?)GetValue(MesajProperty);
        set => SetValue(MesajProperty, value);
    }

    public ICommand? TekrarCommand
    {
        get => (ICommand?)GetValue(TekrarCommandProperty);
        set => SetValue(TekrarCommandProperty, value);
    }

    private static void OnMetinChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((HataSeridi)d).GuncelleMetin();

    private static void OnTekrarCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((HataSeridi)d).GuncelleButon();

    private void GuncelleMetin()
    {
        // Example: with Baslik null and Mesaj "x", the text is "Yüklenemedi · x". With a blank
        // Mesaj, only the title is shown.
        var baslik = string.IsNullOrWhiteSpace(Baslik) ? "Yüklenemedi" : Baslik;
        MesajText.Text = string.IsNullOrWhiteSpace(Mesaj)
            ? baslik
            : $"{baslik} · {Mesaj}";
    }

    private void GuncelleButon()
    {
        // Visibility depends only on whether a command is present, not on CanExecute.
        TekrarButton.Visibility = TekrarCommand is null
            ? Visibility.Collapsed
            : Visibility.Visible;
    }

    private void Tekrar_Click(object sender, RoutedEventArgs e)
    {
        // CanExecute is checked at click time with a null parameter. A command that refuses does
        // nothing, with no feedback.
        if (TekrarCommand is { } komut && komut.CanExecute(null))
            komut.Execute(null);
    }
}
