/*
 * Shows a modal dialog where the user types one or more connection-term lines for a current
 * account, saves them through ICariService and returns the outcome. DenetiGuncelle is the one
 * place that derives the text to send, enables or disables Kaydet and shows the live summary. It
 * runs on every text change and around each save. The local mesgul flag ties the handlers
 * together: it blocks repeat clicks, disables the box and, through the Closing handler, keeps the
 * dialog open while the request runs. Closing without a successful save returns null.
 */
using Microsoft.Extensions.DependencyInjection;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Bağlantı şartı EKLEME penceresi — mikro'daki Cari▸Genel▸Bağlantı şartı sekmesindeki "Ekle"
/// ile aynı iş: yeni şart satırı EKLER, eskileri SİLMEZ (Core.Models.BaglantiSartiEklemeSonucu).
/// Düzeltme/silme YOK.
///
/// Denetim Core.Util.BaglantiSartiEkleme'de.
/// </summary>
internal static class BaglantiSartiEkleDialog
{
    /// <summary>Null = vazgeçildi; dolduysa kaydedilen şart satırı sonucun içinde.</summary>
    public static async Task<MineDor.Core.Models.BaglantiSartiEklemeSonucu> GosterAsync(
        XamlRoot xamlRoot, string cariKod, string cariUnvan)
    {
        var servis = App.Services.GetRequiredService<MineDor.Core.Abstractions.ICariService>();
        MineDor.Core.Models.BaglantiSartiEklemeSonucu? sonuc = null;
        bool mesgul = false; // yinelenen tıklama / çift kayıt kilidi

        var kutu = new TextBox
        {
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            IsSpellCheckEnabled = false,
            MinHeight = 140,
            MaxHeight = 300,
            MinWidth = 460,
            MaxLength = 4000,
            Header = "Bağlantı şartı",
            PlaceholderText = "Örn. Bymet 2026 %40+10",
        };
        // The attached ScrollViewer setting gives the box a vertical scrollbar once its text grows
        // past MaxHeight.
        ScrollViewer.SetVerticalScrollBarVisibility(kutu, ScrollBarVisibility.Auto);

        var soluk = (Brush)Application.Current.Resources["TextFillColorTertiaryBrush"];
        var ozet = new TextBlock { FontSize = 11, TextWrapping = TextWrapping.Wrap, Foreground = soluk, Visibility = Visibility.Collapsed };
        var hata = new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            IsTextSelectionEnabled = true,
            Visibility = Visibility.Collapsed,
            Foreground = (Brush)Application.Current.Resources["SystemFillColorCriticalBrush"],
        };

        var icerik = new StackPanel { Spacing = 8 };
        icerik.Children.Add(new TextBlock { Text = cariKod + " · " + cariUnvan, FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
        icerik.Children.Add(new TextBlock
        {
            Text = "Her satıra bir şart yazın. Örnek: Bymet 2026 %40+10",
            FontSize = 12,
            TextWrapping = TextWrapping.Wrap,
            Foreground = soluk,
        });
        icerik.Children.Add(kutu);
        icerik.Children.Add(ozet);
        icerik.Children.Add(hata);

        // Kaydet starts disabled and Close is the default button. AcceptsReturn is on, so Enter
        // inside the box adds a new line instead of saving.
        var dialog = new ContentDialog
        {
            Title = "Bağlantı şartı ekle",
            Content = new ScrollViewer { MaxHeight = 560, Content = icerik },
            PrimaryButtonText = "Kaydet",
            CloseButtonText = "İptal",
            DefaultButton = ContentDialogButton.Close,
            IsPrimaryButtonEnabled = false,
            XamlRoot = xamlRoot,
        }.ButonDili(DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        // Eklenecek metnin özetini denetle (boşsa canlı alan gizli). Denetimin KENDİSİ
        // Core.Util.BaglantiSartiEkleme'de — tek doğruluk.
        void DenetiGuncelle()
        {
            var baslangic = MineDor.Core.Models.CariBaglantiSartiDuzenleme.BaslangicMetni(kutu.Text);
            // Kaydet is enabled only when there is text to send and no save is running. Its label
            // changes while a save is running.
            dialog.IsPrimaryButtonEnabled = baslangic.Length > 0 && !mesgul;
            dialog.PrimaryButtonText = mesgul ? "Kaydediliyor…" : "Kaydet";
            // Ozet gets a validator that counts a line as valid when BaglantiSartiParse returns
            // non-null. A null message hides the summary.
            var mesaj = MineDor.Core.Util.BaglantiSartiEkleme.Ozet(
                baslangic, satir => MineDor.Desktop.ViewModels.FiyatlamaKurallari.BaglantiSartiParse(satir) is not null);
            ozet.Text = mesaj ?? string.Empty;
            ozet.Visibility = mesaj is null ? Visibility.Collapsed : Visibility.Visible;
        }

        // Editing clears any earlier error before revalidating. The direct call below sets the
        // initial button and summary state.
        kutu.TextChanged += (_, _) => { hata.Visibility = Visibility.Collapsed; DenetiGuncelle(); };
        DenetiGuncelle();

        // While a save runs, every attempt to close, İptal included, is cancelled.
        dialog.Closing += (_, args) => { if (mesgul) args.Cancel = true; };
        dialog.PrimaryButtonClick += async (_, args) =>
        {
            // Cancel is set first so the dialog stays open by default. It is cleared only on
            // success.
            args.Cancel = true;
            if (mesgul) return;
            // The deferral makes the dialog wait for this async handler before it acts on
            // args.Cancel.
            var erteleme = args.GetDeferral();
            mesgul = true;
            kutu.IsEnabled = false;
            hata.Visibility = Visibility.Collapsed;
            DenetiGuncelle();
            try
            {
                // The text is derived again from the box at click time, with the same
                // BaslangicMetni call that validation uses.
                var gidecek = MineDor.Core.Models.CariBaglantiSartiDuzenleme.BaslangicMetni(kutu.Text);
                var cevap = await servis.BaglantiSartiYazAsync(cariKod, gidecek, null);
                // Sonuclandir turns the server reply and the sent text into a result. A Hata
                // status shows its message and leaves Cancel true, so the user can correct the
                // text and retry.
                var sonucBicim = MineDor.Core.Util.BaglantiSartiEkleme.Sonuclandir(cevap, gidecek);
                if (sonucBicim.Durum == MineDor.Core.Models.BaglantiSartiEklemeDurumu.Hata)
                {
                    hata.Text = sonucBicim.Mesaj;
                    hata.Visibility = Visibility.Visible;
                    return; // diyalog AÇIK kalır → hata okunabilir
                }
                sonuc = sonucBicim;
                // mesgul is cleared before Cancel is released, so the Closing handler does not
                // block the successful close.
                mesgul = false;
                args.Cancel = false;
            }
            catch (Exception ex)
            {
                // A 404 with an empty body gets a fixed message. A 404 that has a body, and every
                // other exception, goes to HataBildir.Mesaj.
                hata.Text = ex is Refit.ApiException { StatusCode: System.Net.HttpStatusCode.NotFound } apiHatasi
                            && string.IsNullOrWhiteSpace(apiHatasi.Content)
                    ? "Bağlantı şartı ekleme bu sunucuda henüz yok (HTTP 404) — sunucu güncellenmeli."
                    : HataBildir.Mesaj(ex);
                hata.Visibility = Visibility.Visible;
            }
            finally
            {
                // On every path this re-enables editing and rebuilds the button state before the
                // deferral completes, after which the dialog applies Cancel.
                mesgul = false;
                kutu.IsEnabled = true;
                DenetiGuncelle();
                erteleme.Complete();
            }
        };

        await dialog.ShowAsync();
        return sonuc!;
    }
}
