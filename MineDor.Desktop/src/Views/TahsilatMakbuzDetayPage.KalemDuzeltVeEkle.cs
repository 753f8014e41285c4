/*
 * Shows two modal dialogs on the receipt detail page: one edits an existing line's due date,
 * amount and instrument fields, and the other adds a new cheque or note line whose fields are
 * prefilled from the receipt's last line. Each handler builds a form inside a scrollable dialog,
 * then checks the amount and, for cheques, the bank. It then asks for a second confirmation before
 * handing the values to the view model through KalemDuzeltAsync or KalemEkleAsync. A failed check
 * sets ViewModel.ErrorMessage and returns without writing anything.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using System.Globalization;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Controls;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Tahsilat Makbuzu detay sayfası. Kalem satırları için
/// "Düzelt" açar (vade + tutar; evrak no/banka/şube/borçlu/keşide yeri da).
/// Düzeltici Mikro'daki çek/senet/muhasebe kalemlerini de günceller.
/// </summary>
public sealed partial class TahsilatMakbuzDetayPage : Page
{
    /// <summary>Tutarlar sistem dilinden bağımsız Türkçe ayraçlarla yazılır.</summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Kalemin ISO vadesi (yyyy-MM-dd); boş ya da okunamazsa null.</summary>
    private static DateOnly? IsoVade(string? iso)
        => DateOnly.TryParseExact(iso, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var v)
            ? v : null;

    private async void OnKalemDuzeltClick(object sender, RoutedEventArgs e)
    {
        // The clicked element's Tag carries the row; any other sender or tag makes the click a
        // silent no-op.
        if (sender is not FrameworkElement { Tag: MakbuzKalemGoruntu satir })
            return;
        var kalem = satir.Kalem;

        // The picker starts at the row's VadeSecimi and allows dates ten years either side of
        // today.
        var dpVade = new DatePicker
        {
            Header = "Vade",
            Date = satir.VadeSecimi,
            MinYear = DateTimeOffset.Now.AddYears(-10),
            MaxYear = DateTimeOffset.Now.AddYears(10),
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        // The amount box starts from the row's TutarGiris text and is parsed only after the user
        // presses Kaydet.
        var tbTutar = new TextBox { Header = "Tutar (₺)", Text = satir.TutarGiris };
        var tbNo = new TextBox { Header = "Evrak No", Text = kalem.CekSenetNo ?? string.Empty };
        // The bank header comes from kalem.BankaEtiket, and null instrument fields show as empty
        // text.
        var tbBanka = new TextBox { Header = kalem.BankaEtiket, Text = kalem.Banka ?? string.Empty };
        var tbSube = new TextBox { Header = "Şube", Text = kalem.Sube ?? string.Empty };
        var tbBorclu = new TextBox { Header = "Borçlu", Text = kalem.Borclu ?? string.Empty };
        var tbKesideyeri = new TextBox { Header = "Keşide Yeri", Text = kalem.Kesideyeri ?? string.Empty };

        var icerik = new StackPanel { Spacing = 10, MinWidth = 340 };
        icerik.Children.Add(dpVade);
        icerik.Children.Add(tbTutar);
        icerik.Children.Add(tbNo);
        icerik.Children.Add(tbBanka);
        icerik.Children.Add(tbSube);
        icerik.Children.Add(tbBorclu);
        icerik.Children.Add(tbKesideyeri);

        // Capping the height at 420 lets all seven fields scroll in short windows instead of
        // overflowing the dialog.
        var scroll = new ScrollViewer
        {
            Content = icerik,
            MaxHeight = 420,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
        };
        // DefaultButton is Close, so pressing Enter cancels rather than saves.
        var dialog = new ContentDialog
        {
            Title = kalem.TipEtiket + " Düzelt",
            Content = scroll,
            PrimaryButtonText = "Kaydet",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
        };
        // A ContentDialog in WinUI 3 needs a XamlRoot before ShowAsync, so it takes the page's
        // root.
        dialog.XamlRoot = XamlRoot;
        // Every result other than Primary, including Escape, leaves the line unchanged.
        if (await DiyalogStili.ButonDili(dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync() != ContentDialogResult.Primary)
            return;

        // A null result from Ayristir means unreadable text. Null, zero and negative amounts are
        // all rejected.
        var tutar = TutarGirdi.Ayristir(tbTutar.Text);
        if (tutar is null || tutar <= 0m)
        {
            ViewModel.ErrorMessage = "Geçerli bir tutar girin.";
            return;
        }
        // The bank is required only for cheque lines, and whitespace-only text counts as missing.
        if (kalem.CekMi && string.IsNullOrWhiteSpace(tbBanka.Text))
        {
            ViewModel.ErrorMessage = "Çek için banka adı zorunlu.";
            return;
        }
        // Only the picker's local calendar date is kept; the time and offset are dropped.
        var vade = DateOnly.FromDateTime(dpVade.Date.LocalDateTime.Date);

        // The second dialog repeats the values about to be written. With Tr and N2, 1234.5 is
        // shown as 1.234,50.
        var onay = new ContentDialog
        {
            Title = "Mikro'ya yazılacak",
            Content = $"{kalem.TipEtiket} kalemi Mikro'da (cari + çek/senet + muhasebe) yerinde güncellenecek. "
                + $"Yeni vade {vade:dd.MM.yyyy}, yeni tutar ₺{tutar.Value.ToString("N2", Tr)}. Bu işlem geri alınamaz. Devam edilsin mi?",
            PrimaryButtonText = "Evet, düzelt",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
        };
        onay.XamlRoot = XamlRoot;
        if (await DiyalogStili.ButonDili(onay, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync() != ContentDialogResult.Primary)
            return;

        // Text fields are trimmed before being sent, and the amount is unwrapped only after the
        // null check above.
        await ViewModel.KalemDuzeltAsync(
            kalem.Id,
            vade,
            tutar.Value,
            tbNo.Text?.Trim(),
            tbBanka.Text?.Trim(),
            tbSube.Text?.Trim(),
            tbBorclu.Text?.Trim(),
            tbKesideyeri.Text?.Trim());
    }

    /// <summary>Makbuzun son kaleminden tahmin edilen alanlarla yeni çek/senet
    /// kalemi ekler; onaydan sonra Mikro'ya yazar (VM.KalemEkleAsync).</summary>
    private async void OnCekSenetEkleClick(object sender, RoutedEventArgs e)
    {
        var detay = ViewModel.Detay;
        // Without loaded details there is no line to base suggestions on, so nothing opens.
        if (detay is null)
            return;

        var enstrumanlar = detay.Enstrumanlar;
        // The last instrument drives every suggestion; an empty list gives null, and the fields
        // fall back to defaults.
        var son = enstrumanlar.Count > 0 ? enstrumanlar[enstrumanlar.Count - 1] : null;
        // The anchor day is computed from every line whose due date parses as yyyy-MM-dd;
        // unreadable dates are skipped.
        var ankraGün = SiradakiCek.AnkraGun(enstrumanlar
            .Select(k => IsoVade(k.VadeIso))
            .Where(v => v.HasValue)
            .Select(v => v!.Value)
            .ToList());

        var vadeTahmin = IsoVade(son?.VadeIso);
        // A suggested due date exists only when the last line has a readable date; otherwise the
        // picker below starts at today.
        var kesinleVade = vadeTahmin is { } sonVade
            ? SiradakiCek.SonrakiVade(sonVade, ankraGün)
            : (DateOnly?)null;

        // A type of 2 selects Senet at index 1 and anything else selects Çek. When there is no
        // last line, the receipt's own Tip decides.
        var cbTur = new ComboBox
        {
            Header = "Tur",
            ItemsSource = new[] { "Çek", "Senet" },
            SelectedIndex = (son?.Tip ?? detay.Tip) == 2 ? 1 : 0,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        var dpVade = new DatePicker
        {
            Header = "Vade",
            Date = kesinleVade is { } v
                ? new DateTimeOffset(v.ToDateTime(TimeOnly.MinValue))
                : DateTimeOffset.Now,
            MinYear = DateTimeOffset.Now.AddYears(-10),
            MaxYear = DateTimeOffset.Now.AddYears(10),
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        // A positive last amount is prefilled with "0.##" and Tr, so 1500.5 becomes "1500,5" and
        // 2000 becomes "2000".
        var tbTutar = new TextBox
        {
            Header = "Tutar (₺)",
            Text = son is { Tutar: > 0m } t ? t.Tutar.ToString("0.##", Tr) : string.Empty,
        };
        // The next evrak number is suggested only when it is at most seven characters long;
        // anything longer leaves the box empty.
        var tbNo = new TextBox
        {
            Header = "Evrak No",
            Text = SiradakiCek.SonrakiNo(son?.CekSenetNo) is { Length: <= 7 } n ? n : string.Empty,
        };
        var tbBanka = new TextBox { Header = "Banka / Adres", Text = son?.Banka ?? string.Empty };
        var tbSube = new TextBox { Header = "Şube", Text = son?.Sube ?? string.Empty };
        var cari = detay.CariUnvan ?? string.Empty;
        // The last line's debtor is reused only when it is non-empty and AyniBorclu says it
        // differs from the account title; otherwise the account title is used.
        var tbBorclu = new TextBox
        {
            Header = "Borçlu",
            Text = son?.Borclu is { Length: > 0 } b && !SiradakiCek.AyniBorclu(cari, b)
                ? b
                : cari,
        };

        var icerik = new StackPanel { Spacing = 10, MinWidth = 340 };
        icerik.Children.Add(cbTur);
        icerik.Children.Add(dpVade);
        icerik.Children.Add(tbTutar);
        icerik.Children.Add(tbNo);
        icerik.Children.Add(tbBanka);
        icerik.Children.Add(tbSube);
        icerik.Children.Add(tbBorclu);
        // The hint about guessed fields appears only when a last line supplied them.
        if (son is not null)
            icerik.Children.Add(new TextBlock
            {
                Text = "Alanlar makbuzun son kaleminden tahmin edildi (sıradaki çek): aynı banka, no +1, vade +1 ay. Farklıysa değiştirin.",
                FontSize = 12,
                Opacity = 0.7,
                TextWrapping = TextWrapping.Wrap,
            });
        icerik.Children.Add(new TextBlock
        {
            Text = "Makbuz numarası ve PDF'i değişmez.",
            FontSize = 12,
            Opacity = 0.7,
            TextWrapping = TextWrapping.Wrap,
        });

        var scroll = new ScrollViewer
        {
            Content = icerik,
            MaxHeight = 420,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
        };
        var dialog = new ContentDialog
        {
            Title = "Çek/Senet Ekle",
            Content = scroll,
            PrimaryButtonText = "Ekle",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
        };
        dialog.XamlRoot = XamlRoot;
        if (await DiyalogStili.ButonDili(dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync() != ContentDialogResult.Primary)
            return;

        var tutar = TutarGirdi.Ayristir(tbTutar.Text);
        if (tutar is null || tutar <= 0m)
        {
            ViewModel.ErrorMessage = "Geçerli bir tutar girin.";
            return;
        }
        // Index 0 is Çek, matching the order of ItemsSource.
        var cekMi = cbTur.SelectedIndex == 0;
        if (cekMi && string.IsNullOrWhiteSpace(tbBanka.Text))
        {
            ViewModel.ErrorMessage = "Çek için banka adı zorunlu.";
            return;
        }
        // As in the edit dialog, only the local calendar date of the picker is used.
        var vade = DateOnly.FromDateTime(dpVade.Date.LocalDateTime.Date);

        var onay = new ContentDialog
        {
            Title = "Mikro'ya yazılacak",
            Content = $"{(cekMi ? "Çek" : "Senet")} kalemi makbuza eklenecek ve Mikro'ya "
                + $"(cari + çek/senet + muhasebe) yazılacak. Vade {vade:dd.MM.yyyy}, "
                + $"tutar ₺{tutar.Value.ToString("N2", Tr)}. Bu işlem geri alınamaz. Devam edilsin mi?",
            PrimaryButtonText = "Evet, ekle",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
        };
        onay.XamlRoot = XamlRoot;
        if (await DiyalogStili.ButonDili(onay, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync() != ContentDialogResult.Primary)
            return;

        // Type code 1 means cheque and 2 means note. The due date goes out as invariant
        // yyyy-MM-dd, and NoTamamla is applied to the number only for cheques.
        await ViewModel.KalemEkleAsync(new TahsilatMakbuzKalemIstek(
            cekMi ? 1 : 2,
            tutar.Value,
            vade.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            cekMi ? SiradakiCek.NoTamamla(tbNo.Text) : tbNo.Text,
            tbBanka.Text,
            tbSube.Text,
            tbBorclu.Text,
            null));
    }
}
