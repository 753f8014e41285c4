/*
 * Shows a modal dialog that lists quote candidates for one priced line and applies the chosen
 * quote's price through the view model. GosterAsync builds the fixed layout, then the Opened
 * handler fetches candidates, builds one button card per candidate and fills in each card's
 * discount text as per-quote reads finish. Cards and the discount loop share a dictionary of
 * writer callbacks keyed by SipGuid. A busy flag blocks double clicks and closing, and a
 * cancellation source, cancelled on Closed, stops late results from touching the UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Bicim;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Teklifinden seç: seçili kaleme – miktarı olduğu gibi tutarak – bir teklifin
/// birim fiyatı ile iskontolarını uygular. Adaylar kalan miktarlarıyla gelir;
/// iskontolar arka planda teklif teklif okunur ve kartlara yazılır.
/// </summary>
internal static class TeklifBaglaDialog
{
    /// <summary>
    /// Completes when ShowAsync returns, that is, after the user cancels or a successful selection
    /// calls Hide; the line itself is changed only through vm.TeklifSecAsync.
    /// </summary>
    public static async Task GosterAsync(
        XamlRoot xamlRoot, FiyatlandirmaViewModel vm, FiyatlamaSatirGirdi satir)
    {
        // True only while a TeklifSecAsync call is pending; both the card clicks and the Closing
        // handler read it.
        var mesgul = false;
        var liste = new StackPanel { Spacing = 6 };
        // Reused later for the empty-result message and the in-progress message of a selection.
        var durum = new TextBlock { Text = "Teklifler aranıyor…", Opacity = 0.75, TextWrapping = TextWrapping.Wrap };
        // Stays hidden until at least one candidate card has been added.
        var kaydirma = new ScrollViewer
        {
            MaxHeight = 340, VerticalScrollBarVisibility = ScrollBarVisibility.Auto, Content = liste,
            Visibility = Visibility.Collapsed
        };
        var hata = new TextBlock
        {
            TextWrapping = TextWrapping.Wrap, Visibility = Visibility.Collapsed,
            Foreground = Firca("LorrelinRed")
        };
        var altBilgi = new TextBlock
        {
            Text = "Seçtiğiniz teklifin fiyatı ve iskontosu kaleme uygulanır; miktar değişmez. " +
                   "Teklife bağ ve teklifin bekleyenden düşmesi, kağıdı Onayladığınızda (ya da Mikro'ya yazdığınızda) olur.",
            FontSize = 12, Opacity = 0.7, TextWrapping = TextWrapping.Wrap
        };

        // A unit of " kg " becomes " kg", appended after the formatted quantity; a blank unit
        // appends nothing.
        var miktarEki = string.IsNullOrWhiteSpace(satir.Birim) ? string.Empty : " " + satir.Birim.Trim();
        var icerik = new StackPanel { Spacing = 10, MinWidth = 500 };
        icerik.Children.Add(new TextBlock { Text = satir.StokIsim, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
        icerik.Children.Add(new TextBlock { Text = "İrsaliye miktarı: " + TrBicim.Miktar(satir.Miktar) + miktarEki, Opacity = 0.8 });
        icerik.Children.Add(durum);
        icerik.Children.Add(kaydirma);
        icerik.Children.Add(hata);
        icerik.Children.Add(altBilgi);

        var dialog = DiyalogStili.ButonDili(new ContentDialog
        {
            Title = "Teklifinden seç", XamlRoot = xamlRoot, CloseButtonText = "Vazgeç", Content = icerik
        }, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        // Holds every card so a pending selection can disable all of them and a failed one can
        // re-enable them.
        var butonlar = new List<Button>();
        // Each card registers one writer under its SipGuid, compared case-insensitively; a
        // duplicate SipGuid overwrites the earlier entry, so only the last such card receives
        // discount text.
        var iskontoYazicilari = new Dictionary<string, Action<MineDor.Core.Util.TeklifFiyatAktarimi.Ozet?>>(StringComparer.OrdinalIgnoreCase);
        // Cancelled by the Closed handler so pending candidate and discount reads stop once the
        // window is gone.
        var iptal = new CancellationTokenSource();

        // Loading starts on Opened, so the dialog appears at once with the searching text; every
        // exception is caught inside because this async lambda has no caller to observe it.
        dialog.Opened += async (_, _) =>
        {
            try
            {
                // ConfigureAwait(true) keeps the continuation on the UI thread, which the control
                // updates below require.
                var sonuc = await vm.TeklifAdaylariAsync(satir, iptal.Token).ConfigureAwait(true);
                // If the dialog closed during the await, no control is touched.
                if (iptal.IsCancellationRequested)
                {
                    return;
                }
                // A failed result and a successful one without a response both take the error
                // path, with a default message when Hata is null.
                if (!sonuc.Basarili || sonuc.Yanit is not { } yanit)
                {
                    durum.Visibility = Visibility.Collapsed;
                    hata.Text = sonuc.Hata ?? "Teklif listesi alınamadı.";
                    hata.Visibility = Visibility.Visible;
                    return;
                }
                // With no candidates the explanation replaces the searching text and the scroll
                // area stays hidden.
                if (yanit.Adaylar.Count == 0)
                {
                    durum.Text = "Bu carinin tekliflerinde bu ürün için bekleyen (onaylı, kapanmamış) satır yok.";
                    return;
                }

                durum.Visibility = Visibility.Collapsed;
                foreach (var aday in yanit.Adaylar)
                {
                    var kart = AdayKarti(aday);
                    butonlar.Add(kart);
                    liste.Children.Add(kart);
                }
                // When the response is marked as truncated, a note is appended after the cards.
                if (yanit.Kesildi)
                {
                    liste.Children.Add(new TextBlock
                    {
                        Text = "Daha fazla teklif satırı var; yalnız en uygun olanlar gösteriliyor.",
                        FontSize = 12, Opacity = 0.7, TextWrapping = TextWrapping.Wrap
                    });
                }
                kaydirma.Visibility = Visibility.Visible;

                // İskontolar arka planda gelir; okunamayan teklif "okunamadı" der.
                await IskontolariOkuAsync(yanit.Adaylar);

                // Groups candidates by trimmed Seri plus Sira, so candidates with Seri "A " and
                // "A" and the same Sira form one group and cost one TeklifIskontolariAsync call,
                // whose result is keyed by SipGuid.
                async Task IskontolariOkuAsync(IReadOnlyList<TeklifAdayiDto> adaylar)
                {
                    // Aynı teklifin satırları tek istekte okunur; en fazla üç
                    // istek aynı anda gider.
                    using var kapi = new SemaphoreSlim(3);
                    await Task.WhenAll(adaylar
                        .GroupBy(a => ((a.Seri ?? string.Empty).Trim(), a.Sira))
                        .Select(async grup =>
                        {
                            var uyeler = grup.ToList();
                            // If the dialog closes while a group waits for a slot, this throws
                            // OperationCanceledException, which surfaces through WhenAll into the
                            // outer catch.
                            await kapi.WaitAsync(iptal.Token).ConfigureAwait(true);
                            IReadOnlyDictionary<string, MineDor.Core.Util.TeklifFiyatAktarimi.Ozet?> okunanlar;
                            try
                            {
                                okunanlar = await vm.TeklifIskontolariAsync(uyeler, iptal.Token)
                                    .ConfigureAwait(true);
                            }
                            finally
                            {
                                // Releasing in finally frees the slot even when a read throws;
                                // that exception faults WhenAll and reaches the general catch,
                                // while the failing group's cards keep their placeholder text.
                                kapi.Release();
                            }
                            // Results arriving after the dialog closed are dropped instead of
                            // being written into its cards.
                            if (iptal.IsCancellationRequested)
                            {
                                return;
                            }
                            foreach (var aday in uyeler)
                            {
                                // A candidate whose SipGuid is missing from the returned
                                // dictionary gets null, which its card shows as "okunamadı".
                                if (iskontoYazicilari.TryGetValue(aday.SipGuid, out var yaz))
                                {
                                    yaz(okunanlar.TryGetValue(aday.SipGuid, out var o) ? o : null);
                                }
                            }
                        }))
                        .ConfigureAwait(true);
                }

                // Builds a two-column grid: title, date, sub-line and price on the left, remaining
                // and total quantity on the right, and a second row spanning both columns for
                // warnings.
                Button AdayKarti(TeklifAdayiDto aday)
                {
                    var uyarilar = new StackPanel { Spacing = 2 };
                    void UyariEkle(string metin) => uyarilar.Children.Add(new TextBlock
                    {
                        Text = metin, FontSize = 12, TextWrapping = TextWrapping.Wrap,
                        Foreground = Firca("LorrelinAmber")
                    });

                    var govde = new Grid { ColumnSpacing = 12, RowSpacing = 4 };
                    govde.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    govde.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                    govde.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                    govde.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                    var sol = new StackPanel { Spacing = 2 };
                    // Teklif tarihi 3 aydan eskiyse kırmızı işaretlenir.
                    var baslik = new TextBlock { FontWeight = Microsoft.UI.Text.FontWeights.SemiBold };
                    baslik.Inlines.Add(new Microsoft.UI.Xaml.Documents.Run { Text = aday.TeklifNo });
                    // The date part and its red marking appear only when TarihGun is non-empty.
                    if (aday.TarihGun.Length > 0)
                    {
                        var tarihParcasi = new Microsoft.UI.Xaml.Documents.Run { Text = " · " + aday.TarihGun };
                        // The red mark needs both an old date and the LorrelinRed brush; if the
                        // resource is missing, neither the colour nor the tooltip is added.
                        if (aday.TarihEskiMi(DateOnly.FromDateTime(DateTime.Today)) && Firca("LorrelinRed") is { } kirmizi)
                        {
                            tarihParcasi.Foreground = kirmizi;
                            ToolTipService.SetToolTip(baslik, "Teklif 3 aydan eski");
                        }
                        baslik.Inlines.Add(tarihParcasi);
                    }
                    sol.Children.Add(baslik);
                    sol.Children.Add(new TextBlock
                    {
                        Text = aday.AltSatir, FontSize = 12, Opacity = 0.7, TextTrimming = TextTrimming.CharacterEllipsis
                    });
                    // The placeholder stays until this card's writer is called with the discount
                    // result.
                    var fiyatSatiri = new TextBlock
                    {
                        Text = aday.BrutFiyatMetni + " · İskonto…",
                        FontSize = 12, Opacity = 0.9, TextTrimming = TextTrimming.CharacterEllipsis
                    };
                    sol.Children.Add(fiyatSatiri);
                    govde.Children.Add(sol);

                    var sag = new StackPanel { Spacing = 2, HorizontalAlignment = HorizontalAlignment.Right };
                    sag.Children.Add(new TextBlock
                    {
                        Text = aday.KalanMetni(satir.Birim), TextAlignment = TextAlignment.Right,
                        FontWeight = Microsoft.UI.Text.FontWeights.SemiBold
                    });
                    sag.Children.Add(new TextBlock
                    {
                        Text = aday.MiktarMetni(satir.Birim), FontSize = 12, Opacity = 0.7,
                        TextAlignment = TextAlignment.Right
                    });
                    Grid.SetColumn(sag, 1);
                    govde.Children.Add(sag);

                    // The warning compares the line's quantity and unit with this candidate and is
                    // shown only when non-empty.
                    if (aday.UyariMetni(satir.Miktar, satir.Birim) is { } tasti
                        && tasti.Length > 0)
                    {
                        UyariEkle(tasti);
                    }
                    Grid.SetRow(uyarilar, 1);
                    Grid.SetColumnSpan(uyarilar, 2);
                    govde.Children.Add(uyarilar);

                    // The writer maps null to "okunamadı", an empty IskontoMetni to "yok" and
                    // anything else to the text itself. A non-empty Uyari from the same result is
                    // added under the card's other warnings.
                    iskontoYazicilari[aday.SipGuid] = ozet =>
                    {
                        var etiket = ozet is null ? "okunamadı"
                            : (ozet.IskontoMetni.Length == 0 ? "yok" : ozet.IskontoMetni);
                        fiyatSatiri.Text = aday.BrutFiyatMetni + " · İskonto " + etiket;
                        if (ozet?.Uyari is { } kesim && kesim.Length > 0)
                        {
                            UyariEkle(kesim);
                        }
                    };

                    var buton = new Button
                    {
                        Content = govde, HorizontalAlignment = HorizontalAlignment.Stretch,
                        HorizontalContentAlignment = HorizontalAlignment.Stretch,
                        Padding = new Thickness(12, 8, 12, 8)
                    };
                    ToolTipService.SetToolTip(buton, aday.TeklifNo + " teklifinin fiyatını al ve teklife bağla");
                    // The returned task is discarded; OnaylaAsync turns exceptions from
                    // TeklifSecAsync into a failed result itself.
                    buton.Click += (_, _) => _ = OnaylaAsync();

                    async Task OnaylaAsync()
                    {
                        // Ignores a second click that arrives before the buttons below are
                        // disabled.
                        if (mesgul)
                        {
                            return;
                        }
                        mesgul = true;
                        hata.Visibility = Visibility.Collapsed;
                        durum.Text = aday.TeklifNo + " teklifinin fiyatı alınıyor…";
                        durum.Visibility = Visibility.Visible;
                        // Disabling every card keeps the user from starting a second selection
                        // while this one is pending.
                        foreach (var b in butonlar)
                        {
                            b.IsEnabled = false;
                        }
                        FiyatlandirmaViewModel.TeklifBaglaSonucu sonuc;
                        try
                        {
                            sonuc = await vm.TeklifSecAsync(satir, aday);
                        }
                        catch (Exception ex)
                        {
                            // Converting any exception into a failed result ensures the busy flag
                            // is reset and the cards are re-enabled.
                            sonuc = new(false, HataBildir.Mesaj(ex));
                        }
                        // Must be reset before Hide: while mesgul is true the Closing handler
                        // cancels every close, so Hide would leave the dialog open.
                        mesgul = false;

                        if (sonuc.Basarili)
                        {
                            dialog.Hide();
                        }
                        else
                        {
                            // A blank error text falls back to a generic message.
                            hata.Text = string.IsNullOrWhiteSpace(sonuc.Hata)
                                ? "Kalem teklife bağlanamadı." : sonuc.Hata;
                            hata.Visibility = Visibility.Visible;
                            durum.Visibility = Visibility.Collapsed;
                            foreach (var b in butonlar)
                            {
                                b.IsEnabled = true;
                            }
                        }
                    }

                    return buton;
                }
            }
            catch (OperationCanceledException)
            {
                // Pencere kapatıldı.
            }
            catch (Exception ex)
            {
                // A failure while loading candidates or reading discounts replaces the status text
                // with the exception message; cards already added stay visible.
                durum.Visibility = Visibility.Collapsed;
                hata.Text = ex.Message;
                hata.Visibility = Visibility.Visible;
            }
        };
        // Yanıt beklenirken diyalog kapanamaz.
        dialog.Closing += (_, e) =>
        {
            // Cancels every close attempt while a selection is pending, including the Vazgeç
            // button.
            if (mesgul)
            {
                e.Cancel = true;
            }
        };
        // Pending reads observe this cancellation, and the checks after each await skip writing
        // into closed controls.
        dialog.Closed += (_, _) => iptal.Cancel();

        await dialog.ShowAsync();
    }

    /// <summary>
    /// Returns null when the key is absent or the resource is not a Brush, so callers set no colour
    /// from it.
    /// </summary>
    private static Brush? Firca(string anahtar) =>
        Application.Current.Resources.TryGetValue(anahtar, out var deger) ? deger as Brush : null;
}
