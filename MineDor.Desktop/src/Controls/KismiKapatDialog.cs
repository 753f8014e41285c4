/*
 * Asks for confirmation before closing pending order rows, and allows a partial close when the
 * row's open quantity is known and positive. Without a known quantity, it shows a plain yes/cancel
 * prompt and, on yes, returns KismiKapat.Karar with empty text and a null quantity. With a known
 * quantity, it adds an editable box prefilled by KismiKapat.GirdiMetni. A local YenileUyari
 * re-runs KismiKapat.Karar on each edit to set the primary button, the title and a warning or
 * split summary. After confirmation the text is evaluated once more, and only a valid decision is
 * returned, while cancel yields null.
 */
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Bekleyen sipariş satırlarını kapatmadan önce onay isteyen, bekleyen miktar biliniyorsa
/// kısmi kapatmaya da izin veren iletişim kutusu.
/// </summary>
internal static class KismiKapatDialog
{
    /// <summary>
    /// Satırın bekleyen miktarı biliniyorsa gösterilir ve kapatılacak miktar düzenlenebilir gelir
    /// (varsayılan: tamamı). Miktar bilinmiyorsa klasik onay sorulur.
    /// Vazgeçilirse sonuç <c>null</c>; onaylanırsa geçerli kapatma kararı döner.
    /// </summary>
    public static async Task<KismiKapatKarari?> GosterAsync(
        XamlRoot xamlRoot,
        BekleyenSiparis satir,
        int secimSayisi)
    {
        // A null satir or an AcikMiktar of zero or less leaves acikMiktar null, which selects the
        // plain confirmation path below.
        var acikMiktar = (satir is not null && satir.AcikMiktar > 0m) ? satir.AcikMiktar : (decimal?)null;
        // The suffix carries its own leading space, so BirimAdi " kg " yields " kg" and reads "5
        // kg" after a number.
        var birimEki = string.IsNullOrWhiteSpace(satir?.BirimAdi)
            ? string.Empty
            : " " + satir!.BirimAdi.Trim();

        var kok = new StackPanel { Spacing = 10, MinWidth = 380 };
        var metin = new TextBlock { TextWrapping = TextWrapping.Wrap };
        kok.Children.Add(metin);

        TextBox? miktarKutusu = null;
        TextBlock? uyari = null;
        var dialog = new ContentDialog
        {
            PrimaryButtonText = "Evet",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot,
            Content = kok,
        };
        DiyalogStili.ButonDili(dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        // secimSayisi appears only in this branch's text. The quantity path below describes the
        // single given row.
        if (acikMiktar is null)
        {
            // Miktar bilgisi yok: klasik onay
            dialog.Title = "Satırı kapat";
            metin.Text =
                $"{secimSayisi} satır manuel olarak kapatılacak. Kapatılan satırlar bekleyen listede "
                + "artık görünmez (Teklifler ekranından Geri Aç ile yeniden açılabilir). Devam edilsin mi?";
            return await dialog.ShowAsync() == ContentDialogResult.Primary
                ? KismiKapat.Karar(string.Empty, null)
                : null;
        }

        // The label prefers StokIsim and falls back to StokKodu. If both are blank, the label line
        // is left out of the text.
        var etiket = string.IsNullOrWhiteSpace(satir!.StokIsim)
            ? satir.StokKodu?.Trim()
            : satir.StokIsim.Trim();
        metin.Text =
            (string.IsNullOrWhiteSpace(etiket) ? string.Empty : etiket + "\n")
            + "Bekleyen miktar: " + TrBicim.Miktar(acikMiktar.Value) + birimEki + "\n\n"
            + "Tamamını kapatmak için olduğu gibi bırakın. Daha azını girerseniz satır bölünür: kalan miktar bekleyen listesinde kalır, "
            + "kapatılan kısım için teklifte kapalı bir satır açılır.";

        miktarKutusu = new TextBox
        {
            Header = "Kapatılacak miktar",
            Text = KismiKapat.GirdiMetni(acikMiktar.Value),
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        uyari = new TextBlock
        {
            FontSize = 12,
            TextWrapping = TextWrapping.Wrap,
        };
        kok.Children.Add(miktarKutusu);
        kok.Children.Add(uyari);

        // Both brushes come from the application resources. If a key is absent or is not a Brush,
        // the variable stays null and the warning keeps its current foreground.
        Brush? amber = null;
        if (Application.Current.Resources.TryGetValue("LorrelinAmber", out var amberKaynak)
            && amberKaynak is Brush amberBrush)
        {
            amber = amberBrush;
        }
        Brush? yesil = null;
        if (Application.Current.Resources.TryGetValue("LorrelinGreen", out var yesilKaynak)
            && yesilKaynak is Brush yesilBrush)
        {
            yesil = yesilBrush;
        }

        void YenileUyari()
        {
            var karar = KismiKapat.Karar(miktarKutusu!.Text, acikMiktar.Value);
            // Invalid input disables the primary button, so "Evet" cannot be pressed with an
            // out-of-range amount.
            dialog.IsPrimaryButtonEnabled = karar.Gecerli;
            dialog.Title = karar.KismiOlacak ? "Satırı kısmen kapat" : "Satırı kapat";
            if (!karar.Gecerli)
            {
                uyari!.Foreground = amber ?? uyari.Foreground;
                uyari.Text =
                    "0 ile " + TrBicim.Miktar(acikMiktar.Value) + " arasında bir miktar girin.";
                return;
            }
            // A partial close shows both the entered amount and KalanMiktar, each with the unit
            // suffix, in the green brush.
            if (karar.KismiOlacak && karar.GirilenMiktar is { } giren)
            {
                uyari!.Foreground = yesil ?? uyari.Foreground;
                uyari.Text =
                    $"{TrBicim.Miktar(giren)}{birimEki} kapatılacak, {TrBicim.Miktar(karar.KalanMiktar)}{birimEki} bekleyende kalacak.";
                return;
            }
            // A valid full close needs no explanation, so the message is cleared.
            uyari!.Text = string.Empty;
        }

        miktarKutusu.TextChanged += (_, _) => YenileUyari();
        // This first call makes the title, button state and message match the prefilled text
        // before the dialog opens.
        YenileUyari();

        // Odaklanınca ve tıklanınca (seçim yoksa) metnin tamamı seçilir.
        miktarKutusu.GotFocus += (_, _) => miktarKutusu.SelectAll();
        // TextBox marks pointer events as handled itself, so the handler is registered with
        // handledEventsToo. It selects all only when nothing is selected, which keeps a selection
        // made by dragging.
        miktarKutusu.AddHandler(
            UIElement.PointerReleasedEvent,
            new PointerEventHandler((_, _) =>
            {
                if (miktarKutusu!.SelectionLength == 0)
                {
                    miktarKutusu.SelectAll();
                }
            }),
            handledEventsToo: true);
        // Focus is requested on Opened because the box is not yet in the live visual tree before
        // ShowAsync displays it.
        dialog.Opened += (_, _) => miktarKutusu.Focus(FocusState.Programmatic);

        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return null;
        }
        // The text is evaluated again here instead of reusing YenileUyari's last result. An
        // invalid amount returns null, just like cancelling.
        var karar = KismiKapat.Karar(miktarKutusu.Text, acikMiktar.Value);
        return karar.Gecerli ? karar : null;
    }
}
