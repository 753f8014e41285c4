/*
 * Builds list-row visuals in code rather than XAML. Each row is made of TextBlocks whose Text, and
 * sometimes ToolTip, is bound by property path to the row's data context. Both row builders rely
 * on BagliMetin, which in turn uses Bagla, so every path string must match a property name on the
 * bound item.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace MineDor.Desktop.Views
{
    public sealed partial class BeyazKagitYuzey : UserControl
    {
        // Item layout for a pricing line (FiyatlamaSatirGirdi): who changed it and the old/new values.
        private static FrameworkElement DegisiklikSatiriOlustur()
        {
            var panel = new StackPanel();

            var degistiren = BagliMetin("DegistirenAdi", BindingMode.OneWay);
            // The tooltip is bound to a separate property, so hovering can show different text
            // from the displayed name.
            degistiren.SetBinding(ToolTipService.ToolTipProperty, Bagla("DegistirenIpucu", BindingMode.OneWay));
            panel.Children.Add(degistiren);

            panel.Children.Add(BagliMetin("EskiIskZinciriText", BindingMode.OneWay));
            panel.Children.Add(BagliMetin("YeniIskZinciriText", BindingMode.OneWay));
            panel.Children.Add(BagliMetin("EskiFiyatText", BindingMode.OneWay));
            panel.Children.Add(BagliMetin("YeniFiyatText", BindingMode.OneWay));
            panel.Children.Add(BagliMetin("EskiMiktarText", BindingMode.OneWay));
            // MiktarText is OneTime, unlike the OneWay lines above: it is read once when the
            // binding is applied, and later change notifications for it are ignored.
            panel.Children.Add(BagliMetin("MiktarText", BindingMode.OneTime));

            return panel;
        }

        // Item layout for a stock price list entry (StokFiyatListe).
        private static Grid FiyatListesiSatiriOlustur()
        {
            var grid = new Grid();
            // Column 0 is star-sized, so the name takes whatever width remains after the
            // auto-sized price and discount columns fit their content.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var ad = BagliMetin("GosterimAdi", BindingMode.OneTime);
            ad.SetBinding(ToolTipService.ToolTipProperty, Bagla("GosterimAdi", BindingMode.OneTime));
            Grid.SetColumn(ad, 0);
            grid.Children.Add(ad);

            var fiyat = BagliMetin("GosterimFiyat", BindingMode.OneTime);
            Grid.SetColumn(fiyat, 1);
            grid.Children.Add(fiyat);

            var iskonto = BagliMetin("GosterimIskonto", BindingMode.OneTime);
            iskonto.SetBinding(ToolTipService.ToolTipProperty, Bagla("GosterimIskonto", BindingMode.OneTime));
            Grid.SetColumn(iskonto, 2);
            grid.Children.Add(iskonto);

            return grid;
        }

        private static TextBlock BagliMetin(string yol, BindingMode mod)
        {
            var metin = new TextBlock();
            // The binding sets no Source, so it resolves against the DataContext the TextBlock
            // inherits from its row.
            metin.SetBinding(TextBlock.TextProperty, Bagla(yol, mod));
            return metin;
        }

        private static Binding Bagla(string yol, BindingMode mod)
        {
            return new Binding { Path = new PropertyPath(yol), Mode = mod };
        }
    }
}
