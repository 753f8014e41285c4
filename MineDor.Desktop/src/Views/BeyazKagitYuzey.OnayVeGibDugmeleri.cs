/*
 * Handles the confirm button and the GİB send buttons of this surface, and builds rows for the
 * cost-plus preview. A click on the confirm button runs the view model's confirm command. A long
 * press, either a right tap or a 500 ms left-button mouse hold, asks about undoing the
 * confirmation or about confirming without output, depending on which one the view model allows.
 * The mouse hold is tracked by the _uzunBasmaSayaci timer field. When that timer fires it sets
 * _uzunBasmaTetiklendi, so the Click that follows the release is swallowed.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Fiyatlama;
using MineDor.Desktop.Controls;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl
{
    /// <summary>
    /// Maliyet ustu onizlemede bir satir: kalemin kodu ve isminin altinda maliyeti,
    /// yuzde verilince de fiyatlandirilmis yeni tutari (salt metin).
    /// </summary>
    private static StackPanel MaliyetUstuOnizlemeSatiri(MaliyetUstuSatiri k, decimal? yuzde)
    {
        var s = new StackPanel { Spacing = 1, Margin = new Thickness(0, 3, 0, 3) };
        s.Children.Add(new TextBlock
        {
            Text = k.StokKod + "  ·  " + k.StokIsim, FontSize = 12, MaxLines = 2,
            TextTrimming = TextTrimming.CharacterEllipsis, TextWrapping = TextWrapping.Wrap,
            Opacity = k.MaliyetBilinir ? 1 : 0.6,
        });
        var t = new TextBlock { FontSize = 12, FontWeight = Microsoft.UI.Text.FontWeights.Medium };
        // When the cost is unknown, the header above is dimmed to 0.6 opacity and the line shows
        // an amber warning instead of a price.
        if (!k.MaliyetBilinir)
        {
            t.Text = "maliyeti bilinmiyor — atlanacak, elle fiyatla";
            // The brush is applied only if the resource exists and is a Brush; otherwise the
            // default foreground stays.
            if (Application.Current.Resources.TryGetValue("LorrelinAmber", out var a) && a is Brush ab)
                t.Foreground = ab;
        }
        else
        {
            var metin = "maliyet " + FiyatlandirmaViewModel.Tl(k.BirimMaliyet);
            // The priced amount is appended only when a percentage is given and BirimFiyat returns
            // a value.
            if (yuzde is { } y && MaliyetUstuFiyat.BirimFiyat(k.BirimMaliyet, y) is { } f)
                metin += "  →  " + FiyatlandirmaViewModel.Tl(f);
            t.Text = metin;
            if (Application.Current.Resources.TryGetValue("LorrelinGreen", out var g) && g is Brush gb)
                t.Foreground = gb;
        }
        s.Children.Add(t);
        return s;
    }

    private void OnaylaButon_Click(object sender, RoutedEventArgs e)
    {
        // Releasing the mouse after a long press still raises Click, so the flag swallows that one
        // click and is reset for the next one.
        if (_uzunBasmaTetiklendi) { _uzunBasmaTetiklendi = false; return; }
        if (Vm.OnaylaCommand.CanExecute(null)) Vm.OnaylaCommand.Execute(null);
    }

    private void OnaylaSarmal_RightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        // Marking the event handled keeps the right tap from reaching parent elements.
        e.Handled = true;
        _ = UzunBasmaIsiGorAsync();
    }

    /// <summary>Basili tutulan "Onayla": onay geri alinabiliyorsa geri alma sorulur,
    /// yoksa onaylamadan yazilabiliyorsa o sorulur; ikisi de degilse bir sey yapilmaz.</summary>
    private Task UzunBasmaIsiGorAsync()
    {
        // When both actions are allowed, undoing the confirmation takes priority.
        if (Vm.OnayIptalEdilebilir)
            return OnayIptaliSorAsync();
        if (Vm.OnaylamadanYazilabilir)
            return OnaylamadanYazSorAsync();
        return Task.CompletedTask;
    }

    // Fareyle sol tusa 500 ms basili tutma, dokunmatikteki RightTapped'in karsiligidir.
    private void OnaylaSarmal_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // Clearing the flag and any leftover timer means an earlier press can neither fire nor
        // swallow this press's click.
        _uzunBasmaTetiklendi = false;
        UzunBasmayiDurdur();
        // No timer is started when neither long-press action is available, so a plain click works
        // as before.
        if (!Vm.OnayIptalEdilebilir && !Vm.OnaylamadanYazilabilir) return;
        if (e.Pointer.PointerDeviceType != Microsoft.UI.Input.PointerDeviceType.Mouse) return;
        if (!e.GetCurrentPoint((UIElement)sender).Properties.IsLeftButtonPressed) return;
        // A new timer is created for each press, and UzunBasmayiDurdur detaches its Tick handler.
        _uzunBasmaSayaci = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
        _uzunBasmaSayaci.Tick += UzunBasmaTick;
        _uzunBasmaSayaci.Start();
    }

    /// <summary>
    /// Ending the press before 500 ms stops the timer, so a short press stays an ordinary click.
    /// </summary>
    private void OnaylaSarmal_PointerBitti(object sender, PointerRoutedEventArgs e) => UzunBasmayiDurdur();

    private void UzunBasmaTick(object? sender, object e)
    {
        // The timer is stopped first because a DispatcherTimer would otherwise keep ticking every
        // 500 ms.
        UzunBasmayiDurdur();
        _uzunBasmaTetiklendi = true;
        UzunBasmaIsiGorAsync();
    }

    private void UzunBasmayiDurdur()
    {
        if (_uzunBasmaSayaci == null) return;
        _uzunBasmaSayaci.Stop();
        _uzunBasmaSayaci.Tick -= UzunBasmaTick;
        _uzunBasmaSayaci = null;
    }

    private async Task OnayIptaliSorAsync()
    {
        var yes = await Dialogs.SoruSorAsync(XamlRoot, "Onayı Geri Al",
            Vm.KartSeriSira + " onayı geri alınacak — belge yeniden düzenlenebilir olacak. " +
            "Daha önce çıktısı alındıysa elinizdeki nüsha artık güncel değil.", "Geri Al");
        if (yes) await Vm.OnayIptalEtAsync();
    }

    private async Task OnaylamadanYazSorAsync()
    {
        var yes = await Dialogs.SoruSorAsync(XamlRoot, "Çıkışsız Onayla",
            Vm.KartSeriSira + " çıkışsız onaylanacak (SC) — ŞİMDİ photo şeklinde yazı çıkışı almıyoruz. " +
            "e-Arşivde e-Fatura'ya iletilmek için açık çekilir (M3), e-İrsaliyede de " +
            "alıcı onayı sonrası otomatik geçilir; kâğıt işlemi 'Yazdır' ile alınır.", "Çıkışsız Onayla");
        // This runs the same command as a normal click, but awaits it asynchronously.
        if (yes) await Vm.OnaylaCommand.ExecuteAsync(null);
    }

    // GİB'e gönder düğmeleri (kırmızı ve mavi): kuyruk modunda kuyruk aksiyonu, değilse doğrudan
    // gönderim; bitince sayfaya bildirilir.
    private async void GibGonderButonu_Click(object sender, RoutedEventArgs e)
    {
        if (Vm.KuyrukModu)
            await Vm.GibKuyrukAksiyonuAsync();
        else
            await Vm.GibGonderAsync();
        // Listeners are notified only after the awaited send or queue action returns.
        GibGonderimBitti?.Invoke(this, EventArgs.Empty);
    }
}
