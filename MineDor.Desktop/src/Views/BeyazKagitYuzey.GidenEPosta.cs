using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Enums;

namespace MineDor.Desktop.Views;

// Left out of the build (see README): the outgoing e-mail window, the document kind and the
// send history this handler uses stand nowhere else in the project.
public sealed partial class BeyazKagitYuzey : UserControl
{
    private async void GibGonder_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // An order has no preview, so it must be saved before it can be sent.
            if (Vm.Belge == BelgeTip.SES) { Dialogs.Bilgi("Ön izleme", "Siparişin ön izlemesi yok — önce kaydet."); return; }
            // The dialog needs a XamlRoot; before the control is in the visual tree there is
            // nowhere to show it.
            if (XamlRoot is null) return;
            var sonuc = await new GidenEPostaPenceresi(Vm.GenelGonderimGecmisi).ShowAsync(XamlRoot);
            if (sonuc != ContentDialogResult.Primary) return;
        }
        catch (Exception ex) { CrashLog.Handle('E', ex.GetBaseException().Message, "GidenEPosta.EpostaGonder (async void handler)", ex); }
    }
}
