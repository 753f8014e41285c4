/*
 * Decides whether a movement row can take the developer-only VAT reduction and, if so, runs the
 * flow. Uygun gates the entry point, and AkisAsync does the work. AkisAsync asks
 * IGelistiriciService for a preview and shows it in a ContentDialog. It calls KdvIndirimiYapAsync
 * only when the preview is applicable and the user presses the primary button. Every service
 * result or failure is returned as a BelgeCariTasimaBildirim with an InfoBarSeverity, and closing
 * the dialog returns null. Icerik, Satir and Metin build the dialog body from the preview.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Abstractions;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Yalnızca GELİŞTİRİCİ rolüne açık iletişim kutusu.
/// Satış faturasındaki KDV'nin yarısını, faturanın ertesi günü, müşteri için açıklamalı bir Alacak Dekontu
/// (X serisi) olarak keser.
/// </summary>
internal static class KdvIndirimiDialog
{
    private const int SatisFaturasiEvrakTip = 63;

    /// <summary>
    /// All five conditions must hold: developer role, not a devir row, not an incoming draft,
    /// EvrakTip equal to the constant, and a positive Sira, so a row with Sira 0 is never offered.
    /// </summary>
    public static bool Uygun(HareketRowViewModel row)
        => RolGuard.IsGelistirici() && !row.DevirMi && !row.GelenTaslakMi
           && row.Hareket.EvrakTip == SatisFaturasiEvrakTip && row.Hareket.Sira > 0;

    public static async Task<BelgeCariTasimaBildirim?> AkisAsync(XamlRoot xamlRoot, HareketRowViewModel row)
    {
        var service = App.Services.GetRequiredService<IGelistiriciService>();
        var seri = row.Hareket.Seri;
        var sira = row.Hareket.Sira;
        KdvIndirimiOnizleme onizleme;
        // ConfigureAwait(true) keeps the continuation on the UI thread, which the ContentDialog
        // built next needs. A failing preview becomes an Error notification, and no dialog is
        // shown.
        try { onizleme = await service.KdvIndirimiOnizleAsync(seri, sira).ConfigureAwait(true); }
        catch (Exception ex) { return new BelgeCariTasimaBildirim("KDV indirimi", HataBildir.Mesaj(ex), InfoBarSeverity.Error); }

        var dialog = new ContentDialog
        {
            Title = "Fatura " + Etiket(seri, sira) + " — KDV indirimi",
            CloseButtonText = onizleme.Uygulanabilir ? "Vazgeç" : "Kapat",
            XamlRoot = xamlRoot,
            Content = Icerik(onizleme),
        };
        if (onizleme.Uygulanabilir)
        {
            dialog.PrimaryButtonText = "Dekontu kes";
            dialog.DefaultButton = ContentDialogButton.Primary;
        }
        DiyalogStili.ButonDili(dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
        // A null result means nothing was written, because the dialog was closed or the preview
        // was not applicable.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary || !onizleme.Uygulanabilir)
            return null;

        try
        {
            // The dekont is created only here, after confirmation, using the same seri and sira
            // that the preview used.
            var sonuc = await service.KdvIndirimiYapAsync(seri, sira).ConfigureAwait(true);
            return new BelgeCariTasimaBildirim(
                "KDV indirimi kesildi",
                $"{sonuc.DekontNo} Alacak Dekontu: {TrBicim.Para(sonuc.Tutar)} · "
                + $"{TrBicim.Tarih(sonuc.DekontTarihi)} · {sonuc.SorumlulukMerkezi}",
                InfoBarSeverity.Success,
                true);
        }
        catch (Exception ex) { return new BelgeCariTasimaBildirim("KDV indirimi kesilemedi", HataBildir.Mesaj(ex), InfoBarSeverity.Error); }
    }

    private static UIElement Icerik(KdvIndirimiOnizleme on)
    {
        var panel = new StackPanel { Spacing = 6, MinWidth = 380 };
        // When the preview is not applicable, the body holds just the blocking reason, or a fixed
        // fallback when EngelNedeni is null.
        if (!on.Uygulanabilir)
        {
            panel.Children.Add(Metin(on.EngelNedeni ?? "Bu faturaya KDV indirimi yapılamaz."));
            return panel;
        }
        panel.Children.Add(Satir("Müşteri", on.SorumlulukMerkezi, kalin: true));
        // The cari line shows the code alone when the title is blank, otherwise "code — title".
        panel.Children.Add(Satir("Cari", string.IsNullOrWhiteSpace(on.CariUnvan) ? on.CariKod : on.CariKod + " — " + on.CariUnvan));
        panel.Children.Add(Satir("Faturadaki KDV", TrBicim.Para(on.FaturaKdv)));
        panel.Children.Add(Satir($"Alacak Dekontu ({on.DekontSeri} serisi)",
            TrBicim.Para(on.DekontTutar) + " · " + (on.DekontTarihi is { } d ? TrBicim.Tarih(d) : "—"), kalin: true));
        panel.Children.Add(Metin(
            "KDV'nin yarısı, faturanın ertesi günü, \"KDV indirimi\" açıklamasıyla yazılır. "
            + "X serisi muhasebe fişine düşmez.", soluk: true));
        foreach (var uyari in on.Uyarilar)
            panel.Children.Add(Metin("⚠ " + uyari));
        return panel;
    }

    /// <summary>
    /// Builds a two-column row with a fixed 190-pixel dimmed label and a value that fills the rest.
    /// A null value is shown as "—", and kalin makes the value semibold.
    /// </summary>
    private static UIElement Satir(string baslik, string deger, bool kalin = false)
    {
        var grid = new Grid { ColumnSpacing = 12 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(190) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        var left = Metin(baslik, soluk: true);
        var right = Metin(deger ?? "—");
        if (kalin) right.FontWeight = Microsoft.UI.Text.FontWeights.SemiBold;
        Grid.SetColumn(right, 1);
        grid.Children.Add(left);
        grid.Children.Add(right);
        return grid;
    }

    private static TextBlock Metin(string metin, bool soluk = false)
    {
        var t = new TextBlock { Text = metin, TextWrapping = TextWrapping.WrapWholeWords, IsTextSelectionEnabled = true };
        if (soluk) t.Opacity = 0.75;
        return t;
    }

    /// <summary>
    /// For example, seri "A" and sira 12 give "A-12", while a blank seri gives just "12".
    /// </summary>
    private static string Etiket(string seri, int sira)
        => string.IsNullOrWhiteSpace(seri) ? sira.ToString() : seri + "-" + sira;
}
