/*
 * Runs a 120-320 transfer as a loop of two dialogs. The form dialog gathers the codes, amount,
 * date, description and direction into one Form object that lives for the whole flow, so choosing
 * "Geri" reopens the form with the earlier entries. The developer service then previews the
 * transfer, and a second dialog shows each card's balance before and after it. Only an applicable
 * preview confirmed with the primary button is sent again, carrying the preview's values, to be
 * written. Draft totals are fetched per preview and shown beside ledger balances, never merged
 * into them. Failures come back as error notifications rather than exceptions.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Abstractions;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Controls;

/// <summary>
/// 120-320 cari virmanı: X serisi genel amaçlı virman dekontu keser; 120
/// müşteri kartı ile 320 tedarikçi kartı arasında mahsup yapılır. Önce form,
/// sonra önizleme gösterilir; kayıt muhasebe fişine düşmez.
/// </summary>
internal static class CariVirmanDialog
{
    /// <summary>Açıklama alanının varsayılan metni.</summary>
    private const string VarsayilanAciklama = "120-320 AKTARIM";

    /// <summary>Yön seçim kutusunun etiketleri; sırası YonDegerleri ile eşleşir.</summary>
    private static readonly string[] YonEtiketleri =
        { "Otomatik (bakiyeye göre)", "120 Alacak / 320 Borç", "120 Borç / 320 Alacak" };

    /// <summary>
    /// The form sends these values to the service, picked by the combo box index, so index 2 sends
    /// "musteri-borc".
    /// </summary>
    private static readonly string[] YonDegerleri =
        { "otomatik", "musteri-alacak", "musteri-borc" };

    /// <summary>
    /// Yalnız geliştirici rolü için açılır.
    /// </summary>
    public static bool Uygun() => RolGuard.IsGelistirici();

    /// <summary>
    /// Form, önizleme ve kayıt akışı: önizlemede "Geri" formu yeniden açar,
    /// vazgeçilirse null döner; sonuç ya da hata bildirim olarak döner.
    /// </summary>
    public static async Task<BelgeCariTasimaBildirim?> AkisAsync(
        XamlRoot xamlRoot, string? musteriKod, string? tedarikciKod)
    {
        // The preview and the write both go through this single service instance.
        var gelistirici = App.Services.GetRequiredService<IGelistiriciService>();
        // Created once, outside the loop, so its values carry over between passes; null codes
        // become empty strings, which the form's check rejects.
        var form = new Form
        {
            MusteriKod = musteriKod ?? string.Empty,
            TedarikciKod = tedarikciKod ?? string.Empty,
        };

        // The loop ends only by returning; each pass shows the form and then a preview.
        while (true)
        {
            // ConfigureAwait(true) keeps the continuation on the captured context, where the next
            // ContentDialog is built.
            var istek = await FormGosterAsync(xamlRoot, form).ConfigureAwait(true);
            if (istek is null) return null;

            // Önce önizleme alınır; hata olursa bildirim olarak döner.
            CariVirmanOnizleme onizleme;
            // A failed preview ends the whole flow and does not go back to the form.
            try { onizleme = await gelistirici.CariVirmanOnizleAsync(istek.Value).ConfigureAwait(true); }
            catch (Exception ex)
            {
                return new BelgeCariTasimaBildirim(
                    "Virman", HataBildir.Mesaj(ex), InfoBarSeverity.Error, false);
            }
            // Taslak toplamları yalnız uygulanabilir önizlemede çekilir.
            CariTaslakToplamlari taslak = onizleme.Uygulanabilir
                ? await TaslakToplamlariAsync().ConfigureAwait(true)
                : CariTaslakToplamlari.Bos;

            var ozet = new ContentDialog
            {
                Title = "120-320 virman",
                Content = OnizlemeIcerigi(onizleme, taslak),
                CloseButtonText = "Vazgeç",
                SecondaryButtonText = "Geri",
                XamlRoot = xamlRoot,
            };
            if (onizleme.Uygulanabilir)
            {
                ozet.PrimaryButtonText = "Virmanı kes";
                ozet.DefaultButton = ContentDialogButton.Primary;
            }
            DiyalogStili.ButonDili(ozet, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
            // Widened so the preview panel, which has MinWidth 520, fits.
            ozet.Resources["ContentDialogMaxWidth"] = 640d;
            var sonuc = await ozet.ShowAsync();
            // The Form object still holds the last entries, so the form reopens already filled.
            if (sonuc == ContentDialogResult.Secondary) continue; // Geri: formu tekrar aç
            // A blocked preview only has the close and "Geri" buttons, but this check also covers
            // any non-primary result.
            if (!onizleme.Uygulanabilir || sonuc != ContentDialogResult.Primary) return null;

            try
            {
                // Sends the preview's amount, date, description and direction instead of the
                // user's raw input, so a blank amount is written as the amount the preview worked
                // out. If the preview has no date, the requested date is kept, which may itself be
                // null.
                var sonucKayit = await gelistirici.CariVirmanYapAsync(istek.Value with
                {
                    Tutar = onizleme.Tutar,
                    Tarih = onizleme.Tarih.HasValue ? DateOnly.FromDateTime(onizleme.Tarih.Value) : istek.Value.Tarih,
                    Aciklama = onizleme.Aciklama,
                    Yon = onizleme.Yon,
                });
                // Each card's after-balance is shown with that card's draft amount, using the
                // draft totals fetched for this preview.
                return new BelgeCariTasimaBildirim(
                    "Virman kesildi",
                    $"{sonucKayit.EvrakNo} · {TrBicim.Para(sonucKayit.Tutar)} · {TrBicim.Tarih(sonucKayit.Tarih)} · " +
                    $"{sonucKayit.MusteriKod}: {BakiyeSonrasi(sonucKayit.MusteriBakiyeSonra, CariVirmanBakiye.TaslakTutari(taslak, sonucKayit.MusteriKod))} · " +
                    $"{sonucKayit.TedarikciKod}: {BakiyeSonrasi(sonucKayit.TedarikciBakiyeSonra, CariVirmanBakiye.TaslakTutari(taslak, sonucKayit.TedarikciKod))}",
                    InfoBarSeverity.Success, true);
            }
            catch (Exception ex)
            {
                return new BelgeCariTasimaBildirim(
                    "Virman kesilemedi", HataBildir.Mesaj(ex), InfoBarSeverity.Error, false);
            }
        }
    }

    /// <summary>
    /// Virman formunu gösterir; "Önizle" ile doğrulanan isteği, vazgeçilirse null döndürür.
    /// </summary>
    private async static Task<CariVirmanIstek?> FormGosterAsync(XamlRoot xamlRoot, Form form)
    {
        var musteri = new TextBox { Header = "Müşteri kartı (120…)", PlaceholderText = "120.20.0225", Text = form.MusteriKod, IsSpellCheckEnabled = false };
        var tedarikci = new TextBox { Header = "Tedarikçi kartı (320…)", PlaceholderText = "320.20.0096", Text = form.TedarikciKod, IsSpellCheckEnabled = false };
        // The number input scope only changes the on-screen keyboard; the text is parsed in the
        // button handler.
        var tutar = new TextBox
        {
            Header = "Tutar", PlaceholderText = "Boş bırakırsanız mahsup edilebilecek azami tutar",
            Text = form.TutarMetni, IsSpellCheckEnabled = false,
            InputScope = new InputScope { Names = { new InputScopeName(InputScopeNameValue.Number) } },
        };
        // If the user clears the picker, the request gets a null date while form.Tarih keeps its
        // earlier value.
        var tarih = new CalendarDatePicker
        {
            Header = "Tarih", Date = form.Tarih,
            DateFormat = "{day.integer(2)}.{month.integer(2)}.{year.full}",
        };
        var aciklama = new TextBox { Header = "Açıklama", Text = form.Aciklama, MaxLength = 100, IsSpellCheckEnabled = false };
        // An index of -1 (nothing selected) is stored as 0 when the form is submitted.
        var yon = new ComboBox { Header = "Yön", ItemsSource = YonEtiketleri, SelectedIndex = form.YonSirasi, HorizontalAlignment = HorizontalAlignment.Stretch };
        var hata = new TextBlock
        {
            Foreground = (Brush)Application.Current.Resources["SystemFillColorCriticalBrush"],
            TextWrapping = TextWrapping.WrapWholeWords, Visibility = Visibility.Collapsed,
        };

        var icerik = new StackPanel { Spacing = 10, MinWidth = 380 };
        foreach (UIElement eleman in new UIElement[] { musteri, tedarikci, tutar, tarih, aciklama, yon, hata })
            icerik.Children.Add(eleman);
        icerik.Children.Add(Metin("X serisi, Genel Amaçlı Virman Dekontu. Yön “Otomatik”te bakiyeye göre seçilir: müşteri borçluysa 120'ye Alacak, 320'ye Borç. Muhasebe fişine düşmez.", true));

        var diyalog = new ContentDialog
        {
            Title = "120-320 virman",
            Content = icerik,
            PrimaryButtonText = "Önizle",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot,
        };
        DiyalogStili.ButonDili(diyalog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
        CariVirmanIstek? sonuc = null;
        // Runs before the dialog closes. It writes the trimmed inputs back into the form first, so
        // they survive both a failed check and a later "Geri".
        diyalog.PrimaryButtonClick += (_, e) =>
        {
            form.MusteriKod = musteri.Text.Trim();
            form.TedarikciKod = tedarikci.Text.Trim();
            form.TutarMetni = tutar.Text.Trim();
            form.Aciklama = aciklama.Text.Trim();
            form.YonSirasi = Math.Max(0, yon.SelectedIndex);
            if (tarih.Date is { } secilen) form.Tarih = secilen;
            string? sorun = null;
            decimal? ayrisan = null;
            // Checks run in order: customer code, then supplier code, then the amount only if one
            // was typed; a blank amount leaves ayrisan null.
            if (form.MusteriKod.Length == 0) sorun = "Müşteri kartı (120…) gerekli.";
            else if (form.TedarikciKod.Length == 0) sorun = "Tedarikçi kartı (320…) gerekli.";
            else if (form.TutarMetni.Length > 0)
            {
                ayrisan = TutarGirdi.Ayristir(form.TutarMetni);
                // "is not > 0" rejects a null (unreadable) result as well as zero or negative
                // amounts.
                if (ayrisan is not > 0) sorun = "Tutar okunamadı; örnek: 85.500,00";
            }
            if (sorun is not null)
            {
                // Sorun gösterilir, diyalog açık kalır.
                hata.Text = sorun;
                hata.Visibility = Visibility.Visible;
                // Cancelling the click keeps the dialog open with the error visible, so ShowAsync
                // does not return yet.
                e.Cancel = true;
                return;
            }
            // Whitespace-only descriptions become null, and the direction index is clamped into
            // the array's range.
            sonuc = new CariVirmanIstek(
                form.MusteriKod, form.TedarikciKod, ayrisan, tarih.Date is { } t ? DateOnly.FromDateTime(t.DateTime) : null,
                string.IsNullOrWhiteSpace(form.Aciklama) ? null : form.Aciklama,
                YonDegerleri[Math.Clamp(form.YonSirasi, 0, YonDegerleri.Length - 1)]);
        };
        // sonuc is set only by a successful click, and it is returned only for the primary result.
        return await diyalog.ShowAsync() == ContentDialogResult.Primary ? sonuc : null;
    }

    /// <summary>
    /// Builds the preview body. A blocked preview shows only its reason; otherwise it shows a row
    /// per card, a note about skipped invoices, a summary line and the warnings.
    /// </summary>
    private static UIElement OnizlemeIcerigi(CariVirmanOnizleme on, CariTaslakToplamlari taslak)
    {
        var panel = new StackPanel { Spacing = 8, MinWidth = 520 };
        if (!on.Uygulanabilir)
        {
            panel.Children.Add(Metin(on.EngelNedeni ?? "Bu virman yazılamaz."));
            return panel;
        }
        // The supplier row gets the opposite side of the customer row, and each row gets the draft
        // amount for its own code.
        panel.Children.Add(KartSatiri("120", on.MusteriKod, on.MusteriUnvan, on.MusteriBakiyeOnce, on.MusteriBakiyeSonra, on.MusteriAlacak ? "Alacak" : "Borç", CariVirmanBakiye.TaslakTutari(taslak, on.MusteriKod)));
        panel.Children.Add(KartSatiri("320", on.TedarikciKod, on.TedarikciUnvan, on.TedarikciBakiyeOnce, on.TedarikciBakiyeSonra, on.MusteriAlacak ? "Borç" : "Alacak", CariVirmanBakiye.TaslakTutari(taslak, on.TedarikciKod)));
        // Atlanan fatura varsa toplamın eksik olabileceği söylenir.
        if (taslak.AtlananSayisi > 0)
            panel.Children.Add(Metin($"Taslak toplamı eksik olabilir: {taslak.AtlananSayisi} gelen fatura tutara katılamadı (dövizli ya da özeti hazır değil).", true));
        // An em dash stands in when the preview has no date.
        var yazilacak = Metin($"{TrBicim.Para(on.Tutar)} · {(on.Tarih is { } tarih ? TrBicim.Tarih(tarih) : "—")} · “{on.Aciklama}” · {on.Seri} serisi (muhasebe fişine düşmez)");
        yazilacak.FontWeight = FontWeights.SemiBold;
        yazilacak.Margin = new Thickness(0, 4, 0, 0);
        panel.Children.Add(yazilacak);
        // Each warning goes on its own line with a warning sign in front.
        foreach (string uyarı in on.Uyarilar) panel.Children.Add(Metin("⚠ " + uyarı));
        return panel;
    }

    /// <summary>
    /// Builds one card row: a title, the ledger balance before and after, and a draft-inclusive
    /// line only when taslak is non-zero.
    /// </summary>
    private static UIElement KartSatiri(string etiket, string kod, string unvan, decimal once, decimal sonra, string yazilan, decimal taslak)
    {
        var satir = new StackPanel { Spacing = 2 };
        // The title line shows only the code when the title name is blank.
        var baslik = Metin(!string.IsNullOrWhiteSpace(unvan) ? $"{kod} — {unvan}" : kod ?? "");
        baslik.FontWeight = FontWeights.SemiBold;
        satir.Children.Add(baslik);
        var defter = Metin($"Defter: {CariVirmanBakiye.Metni(once)}  →  {CariVirmanBakiye.Metni(sonra)}      ({yazilan} yazılır)");
        defter.Opacity = 0.85;
        satir.Children.Add(defter);
        // Taslak de açıkça taslaktır, defter bakiyesinin üzerine gizlice eklenmez.
        if (taslak != 0)
        {
            // The draft is added to both the before and after balances, so the change between them
            // stays the same as on the ledger line.
            var taslakSatiri = Metin($"Taslak dahil (işlenmemiş gelen fatura {TrBicim.Para(taslak)}): {CariVirmanBakiye.Metni(CariVirmanBakiye.TaslakDahil(once, taslak))}  →  {CariVirmanBakiye.Metni(CariVirmanBakiye.TaslakDahil(sonra, taslak))}");
            taslakSatiri.Opacity = 0.85;
            satir.Children.Add(taslakSatiri);
        }
        return new Border
        {
            Padding = new Thickness(10, 8, 10, 8),
            CornerRadius = new CornerRadius(6),
            Background = (Brush)Application.Current.Resources["CardBackgroundFillColorDefaultBrush"],
            Child = satir,
        };
    }

    // Kayıt sonrası bakiye metni; taslak varsa taslak dahil hâli de eklenir.
    private static string BakiyeSonrasi(decimal defterBakiye, decimal taslak)
    {
        // When this returns null, only the ledger balance is shown.
        var dahil = CariVirmanBakiye.TaslakDahilMetni(defterBakiye, taslak);
        return dahil is null
            ? CariVirmanBakiye.Metni(defterBakiye)
            : $"{CariVirmanBakiye.Metni(defterBakiye)} (taslak dahil {dahil})";
    }

    // Taslak toplamları alınamazsa boş toplamla devam edilir.
    private async static Task<CariTaslakToplamlari> TaslakToplamlariAsync()
    {
        // Any exception is swallowed here, so the preview still opens without draft figures.
        try { return await App.Services.GetRequiredService<IGelenBelgeService>().GetCariTaslakToplamlariAsync().ConfigureAwait(true); }
        catch { return CariTaslakToplamlari.Bos; }
    }

    /// <summary>
    /// Text is selectable so it can be copied; soluk lowers its opacity to 0.75.
    /// </summary>
    private static TextBlock Metin(string metin, bool soluk = false)
    {
        var blok = new TextBlock { Text = metin, TextWrapping = TextWrapping.WrapWholeWords, IsTextSelectionEnabled = true };
        if (soluk) blok.Opacity = 0.75;
        return blok;
    }

    /// <summary>
    /// Mutable state shared by the flow loop and the form's click handler, keeping entries between
    /// passes.
    /// </summary>
    private sealed class Form
    {
        public string MusteriKod { get; set; } = string.Empty;
        public string TedarikciKod { get; set; } = string.Empty;
        public string TutarMetni { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to today at midnight in local time.
        /// </summary>
        public DateTimeOffset Tarih { get; set; } = DateTimeOffset.Now.Date;
        public string Aciklama { get; set; } = VarsayilanAciklama;
        /// <summary>
        /// Defaults to 0, the "otomatik" direction.
        /// </summary>
        public int YonSirasi { get; set; }
    }
}
