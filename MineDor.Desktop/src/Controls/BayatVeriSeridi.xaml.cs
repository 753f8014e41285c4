/*
 * Shows a strip saying a refresh failed and data may be stale, with an optional detail appended. A
 * retry button appears only while a command is bound. Each dependency property's change callback
 * redraws its own part. The constructor draws both parts once so the defaults show before any
 * binding.
 */
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Sessiz yenileme basarisiz oldugunda eski veri ekranda kalirken kullaniciyi bilgilendirir ve
/// Tekrar Dene butonu ile komutu yeniden sunar.
/// </summary>
public sealed partial class BayatVeriSeridi : UserControl
{
    public static readonly DependencyProperty MesajProperty = DependencyProperty.Register(
        nameof(Mesaj),
        typeof(string),
        typeof(BayatVeriSeridi),
        new PropertyMetadata(null, OnMesajChanged));

    public static readonly DependencyProperty TekrarCommandProperty = DependencyProperty.Register(
        nameof(TekrarCommand),
        typeof(ICommand),
        typeof(BayatVeriSeridi),
        new PropertyMetadata(null, OnTekrarCommandChanged));

    public BayatVeriSeridi()
    {
        // Must run first, because both update methods write to the named XAML elements MesajText
        // and TekrarButton.
        InitializeComponent();
        GuncelleMetin();
        GuncelleButon();
    }

    public string? Mesaj
    {
        get => (string?)GetValue(MesajProperty);
        set => SetValue(MesajProperty, value);
    }

    /// <summary>
    /// Verilirse seritte "Tekrar Dene" butonu gosterilir.
    /// </summary>
    public ICommand? TekrarCommand
    {
        get => (ICommand?)GetValue(TekrarCommandProperty);
        set => SetValue(TekrarCommandProperty, value);
    }

    private static void OnMesajChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((BayatVeriSeridi)d).GuncelleMetin();

    private static void OnTekrarCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((BayatVeriSeridi)d).GuncelleButon();

    /// <summary>
    /// A null or whitespace message leaves only the fixed text; for example "Timeout" gives
    /// "Güncellenemedi, veri eski olabilir · Timeout".
    /// </summary>
    private void GuncelleMetin()
        => MesajText.Text = string.IsNullOrWhiteSpace(Mesaj)
            ? "Güncellenemedi, veri eski olabilir"
            : "Güncellenemedi, veri eski olabilir · " + Mesaj;

    /// <summary>
    /// Collapsed, so the hidden button takes no layout space.
    /// </summary>
    private void GuncelleButon()
        => TekrarButton.Visibility = TekrarCommand is null ? Visibility.Collapsed : Visibility.Visible;

    private void Tekrar_Click(object sender, RoutedEventArgs e)
    {
        // Reads the command once, then runs it only if CanExecute(null) allows it.
        var komut = TekrarCommand;
        if (komut is not null && komut.CanExecute(null))
            komut.Execute(null);
    }
}
