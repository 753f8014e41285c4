using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Enums;

namespace MineDor.Desktop.Views;

// Left out of the build (see README): the first commit's second NumaraOnay_Click, of
// BeyazKagitYuzey.OnayVeGibDugmeleri.cs, a barcode check. It is not the built NumaraOnay_Click of
// BeyazKagitYuzey.FiyatVeOnayDiyaloglari (the GİB number-shift confirmation the XAML's button wires), and what it calls
// (BarkodA, BelitMetni, Vm.EpostaSatir, OnayDurumu.OnaylaKapisi, BelgeTip, Hata.HataliSayimAsync,
// Hata.BasariliSayimAsync, BaglantiFaturaOnayiAsync, CrashLog) stands nowhere else in the project.
public sealed partial class BeyazKagitYuzey : UserControl
{
    private async void NumaraOnay_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var gelen = BelitMetni(BarkodA.Text);
            Vm.EpostaSatir = null;
            if (!OnayDurumu.OnaylaKapisi(BelgeTip.SES, "SO", "CR", true, gelen)) { await Hata.HataliSayimAsync(BarkodA); return; }
            await Hata.BasariliSayimAsync();
            await BaglantiFaturaOnayiAsync(gelen);
        }
        catch (Exception ex) { CrashLog.Handle('E', ex.GetBaseException().Message); }
    }
}
