/*
 * Builds and shows the collector per-mouth price dialog, and keeps its controls on one instance so
 * the event handlers can read them. SorAsync creates the controls, attaches the handlers and then
 * shows a ContentDialog. Every edit to the price box and every click on either VAT toggle calls
 * Onizle. Onizle reads the current decision from Karar and rebuilds the preview with the caller's
 * row builder. When the dialog closes, Uygula returns the decision read at that moment; any other
 * result returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using MineDor.Core.Util;

namespace MineDor.Desktop.Controls;

/// <summary>Kollektör ağız başı fiyat diyaloğunun durumu: girilen tutar, KDV seçimi ve önizleme.</summary>
internal sealed class KollektorDiyalogu
{
    /// <summary>Diyaloğun not satırlarının ve düğmelerinin yatay boşluğu.</summary>
    private const double NotBosluk = 10;

    /// <summary>
    /// These fields start as null! and only SorAsync fills them, so every field must be set before
    /// Onizle, Karar or any handler runs.
    /// </summary>
    public IReadOnlyList<KollektorSatiri> satirlar = null!;
    /// <summary>Önizlemedeki bir kalemin satırı; her sayfa kendi satırını çizer.</summary>
    public Func<KollektorSatiri, KollektorFiyatKarari, UIElement> onizlemeSatiri = null!;
    public TextBox fiyatKutusu = null!;
    public ToggleButton artiKdv = null!;
    public ToggleButton kdvDahil = null!;
    public StackPanel onizleme = null!;

    /// <summary>Girilen tutar ve "KDV dahil" seçimi; okunamayan tutar sıfırdır.</summary>
    internal KollektorFiyatKarari Karar()
        => new(TutarGirdi.Ayristir(fiyatKutusu.Text) ?? 0m, kdvDahil.IsChecked == true);

    // İki düğme birbirini dışlar; biri seçilince öteki bırakılır.
    internal void ArtiKdv_Click(object sender, RoutedEventArgs e)
    {
        // A ToggleButton flips its own state before Click fires, so setting it back to true keeps
        // the clicked button selected even on a second click.
        artiKdv.IsChecked = true;
        kdvDahil.IsChecked = false;
        Onizle();
    }

    internal void KdvDahil_Click(object sender, RoutedEventArgs e)
    {
        kdvDahil.IsChecked = true;
        artiKdv.IsChecked = false;
        Onizle();
    }

    internal void FiyatKutusu_TextChanged(object sender, TextChangedEventArgs e) => Onizle();

    /// <summary>
    /// The preview is rebuilt from scratch each time: one row per item, in list order, and every
    /// row gets the same decision.
    /// </summary>
    internal void Onizle()
    {
        // An empty or unreadable price gives 0, so the preview shows zero prices instead of
        // failing.
        var karar = Karar();
        onizleme.Children.Clear();
        foreach (var k in satirlar)
            onizleme.Children.Add(onizlemeSatiri(k, karar));
    }

    /// <summary>Diyaloğu açar; Vazgeç'te null, Uygula'da girilen karar döner.</summary>
    public static async Task<KollektorFiyatKarari?> SorAsync(XamlRoot xamlRoot, IReadOnlyList<KollektorSatiri> satirlar,
        Func<KollektorSatiri, KollektorFiyatKarari, UIElement> onizlemeSatiri)
    {
        var durum = new KollektorDiyalogu { satirlar = satirlar, onizlemeSatiri = onizlemeSatiri };
        durum.fiyatKutusu = new TextBox { Header = "Ağız başı fiyat (₺)", PlaceholderText = "0,00", MinWidth = 150 };
        // Selecting all on focus lets a new amount replace the old one when typed.
        durum.fiyatKutusu.GotFocus += (s, _) => ((TextBox)s).SelectAll();
        // +KDV starts checked, so the first decision has KdvDahil false.
        durum.artiKdv = new ToggleButton
        {
            Content = "+KDV",
            IsChecked = true,
            MinWidth = 0,
            Padding = new Thickness(NotBosluk, 4, NotBosluk, 4)
        };
        durum.kdvDahil = new ToggleButton
        {
            Content = "KDV dahil",
            MinWidth = 0,
            Padding = new Thickness(NotBosluk, 4, NotBosluk, 4)
        };
        var ozet = new TextBlock { FontSize = 12, FontWeight = FontWeights.SemiBold, Opacity = 0.85 };
        durum.onizleme = new StackPanel { Spacing = 2 };

        // Items whose mouth count is unknown count as skipped, e.g. 5 items with 3 known give "3
        // kalem yazılacak · 2 kalem atlanacak", and with all 5 known give "5 kollektör kalemi";
        // this text is set once and never refreshed.
        int yazilacak = durum.satirlar.Count(k => k.AgizSayisiBilinir);
        int atlanacak = durum.satirlar.Count - yazilacak;
        ozet.Text = atlanacak != 0
            ? $"{yazilacak} kalem yazılacak · {atlanacak} kalem atlanacak"
            : $"{yazilacak} kollektör kalemi";

        durum.artiKdv.Click += durum.ArtiKdv_Click;
        durum.kdvDahil.Click += durum.KdvDahil_Click;
        durum.fiyatKutusu.TextChanged += durum.FiyatKutusu_TextChanged;
        // Handlers are attached only after every field is set; this first call draws the preview
        // for an empty amount with +KDV.
        durum.Onizle();

        var fiyatSatiri = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 6,
            VerticalAlignment = VerticalAlignment.Bottom,
            Children = { durum.fiyatKutusu, durum.artiKdv, durum.kdvDahil }
        };
        var icerik = new StackPanel { Spacing = NotBosluk, MinWidth = 420 };
        icerik.Children.Add(new TextBlock
        {
            Text = "Yazdığın tutar her kalemin ağız sayısıyla çarpılır ve birim fiyat olarak yazılır.",
            FontSize = 12,
            Opacity = 0.75,
            TextWrapping = TextWrapping.Wrap
        });
        icerik.Children.Add(fiyatSatiri);
        icerik.Children.Add(ozet);
        icerik.Children.Add(new ScrollViewer
        {
            MaxHeight = 240,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Content = durum.onizleme
        });

        // Primary is the default button, so Enter applies the decision.
        var pencere = new ContentDialog
        {
            Title = "Kollektör — Ağız Başı Fiyat",
            Content = icerik,
            PrimaryButtonText = "Uygula",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot
        };
        var sonuc = await DiyalogStili.ButonDili(pencere, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync();
        if (sonuc != ContentDialogResult.Primary)
            return null;

        // Karar is read again after closing, so it reflects the last text and toggle; an empty box
        // here returns price 0, not null.
        return durum.Karar();
    }
}

