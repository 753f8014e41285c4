/*
 * Moves a document to a different account card that the user picks from targets supplied by the
 * server. The row overload resolves the document identity and hands off to the explicit overload.
 * That overload runs the picker in GosterAsync, calls the move service and turns the outcome into
 * a notification. GosterAsync fetches the account list and the target list concurrently, then
 * checks each selection with a server preview before it enables the confirm button. After a
 * successful move, the account list is refreshed in the background and not awaited.
 */
using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Geliştiriciye özel belge cari değiştirme diyaloğu. Yalnız aynı muhasebe koduna bağlı hedef cariler gösterilir.
/// </summary>
internal static class BelgeCariTasimaDialog
{
    /// <summary>
    /// True only when the developer role check passes, the row is neither a carry-over nor an
    /// incoming draft, and the document type resolves through BelgeCariTuru.Coz.
    /// </summary>
    public static bool TasinabilirMi(HareketRowViewModel row)
        => RolGuard.IsGelistirici()
           && !row.DevirMi && !row.GelenTaslakMi
           && BelgeCariTuru.Coz(row.Hareket.EvrakTip) is not null;

    public static Task<BelgeCariTasimaBildirim?> AkisAsync(Microsoft.UI.Xaml.XamlRoot xamlRoot, HareketRowViewModel row,
        string? mevcutCariKod, string? mevcutCariUnvan)
    {
        var kimlik = BelgeCariTuru.Coz(row.Hareket.EvrakTip);
        // An unresolvable document type gives an already completed null task: no dialog is shown
        // and nothing is reported.
        return kimlik is null
            ? Task.FromResult<BelgeCariTasimaBildirim?>(null)
            : AkisAsync(xamlRoot, kimlik, row.Hareket.Seri, row.Hareket.Sira, mevcutCariKod, mevcutCariUnvan);
    }

    public static async Task<BelgeCariTasimaBildirim?> AkisAsync(Microsoft.UI.Xaml.XamlRoot xamlRoot, BelgeTasimaHedefi kimlik,
        string seri, int sira, string? mevcutCariKod, string? mevcutCariUnvan)
    {
        var servis = App.Services.GetRequiredService<IGelistiriciService>();
        var cariServis = App.Services.GetRequiredService<ICariService>();
        var hedef = await GosterAsync(xamlRoot, servis, cariServis, kimlik.Tur, kimlik.EvrakTip, seri, sira, mevcutCariKod, mevcutCariUnvan);
        // GosterAsync returns null on cancel, when there are no targets, and when the target fetch
        // fails; in none of these cases is the move service called.
        if (hedef is null) return null;                                        // Vazgeç
        try
        {
            var sonuc = await servis.BelgeCariTasiAsync(kimlik.Tur, kimlik.EvrakTip, seri, sira, hedef);
            // The refresh task is discarded so the notification returns at once;
            // ListeyiTazeleAsync catches its own errors, so no exception is left unobserved.
            _ = ListeyiTazeleAsync(cariServis);                                // yeni cari listede görünsün
            // The new code from the server is passed as the last value, and the chosen target code
            // is used when the server returns none.
            return new BelgeCariTasimaBildirim("Belge taşındı", BelgeCariTuru.Ad(kimlik.Tur) + ' ' + sonuc.YeniCariKod + $" carisine taşındı ({sonuc.Etki.Ozet()}).",
                Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success, true, sonuc.YeniCariKod ?? hedef);
        }
        catch (Exception ex)
        {
            // Any failure in the move or in building the message becomes an error notification
            // instead of propagating.
            return new BelgeCariTasimaBildirim("Taşınamadı", HataBildir.Mesaj(ex), Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error);
        }
    }

    /// <summary>Seçim arayüzü: önizleme + onay. Seçilen hedef cari kodunu döner; Vazgeç → null. Cache'li cari listesi
    /// sağlandıysa sunucuya dönmeden doldurulur.</summary>
    public static async Task<string?> GosterAsync(Microsoft.UI.Xaml.XamlRoot xamlRoot, IGelistiriciService servis, ICariService cariServis,
        string tur, int evrakTip, string seri, int sira, string? mevcutCariKod, string? mevcutCariUnvan)
    {
        // Both fetches start before the dialog is built so they run while it is set up; the list
        // task never faults because CariListesiAsync turns errors into null.
        var listeGorevi = CariListesiAsync(cariServis);
        var hedeflerGorevi = servis.GetBelgeCariHedefleriAsync(mevcutCariKod);
        var icerik = new BelgeCariTasimaIcerik();
        var hedefKutusu = icerik.HedefSecici;
        var bilgi = icerik.BilgiMetni;

        var dialog = new Microsoft.UI.Xaml.Controls.ContentDialog
        {
            Title = BelgeCariTuru.Ad(tur) + ' ' + Etiket(seri, sira) + " — cari değiştir",
            Content = icerik, XamlRoot = xamlRoot,
            PrimaryButtonText = "Taşı", CloseButtonText = "Vazgeç",
            DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Close, IsPrimaryButtonEnabled = false,
        }.ButonDili(DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
        dialog.Resources["ContentDialogMaxWidth"] = 720d;

        IReadOnlyList<Cari>? liste = await listeGorevi;
        // The list may be null here, and it is passed to Coz as it is.
        icerik.Mevcut = BelgeCariKart.Coz(mevcutCariKod, mevcutCariUnvan, liste);

        try
        {
            var hedefler = await hedeflerGorevi;
            // With no targets the dialog still opens as information only; the confirm button stays
            // disabled and null is returned whatever the user clicks.
            if (hedefler.Count == 0)
            {
                bilgi.Text = "Bu cariyle aynı muhasebe koduna bağlı başka bir kart yok. Taşıma yalnız aynı muhasebe kodlu cariler arasında yapılabilir (muhasebe fişi değişmesin diye).";
                hedefKutusu.PlaceholderText = "uygun cari yok";
                await dialog.ShowAsync();
                return null;
            }
            hedefKutusu.ItemsSource = hedefler.Select(h => BelgeCariKart.Coz(h.Kod, h.Unvan, liste)).ToList();
            hedefKutusu.PlaceholderText = "Seçin";
            // The picker is enabled only on this path, so the empty and error paths leave it
            // unusable.
            hedefKutusu.IsEnabled = true;
        }
        catch (Exception ex)
        {
            bilgi.Text = "Hedef cariler alınamadı: " + HataBildir.Mesaj(ex);
            hedefKutusu.PlaceholderText = "alınamadı";
            await dialog.ShowAsync();
            return null;
        }

        hedefKutusu.SelectionChanged += async (_, _) =>
        {
            if (hedefKutusu.SelectedItem is not BelgeCariKart secim) return;
            // Confirm stays off while a preview is pending, so a target cannot be confirmed before
            // its own check finishes.
            dialog.IsPrimaryButtonEnabled = false;
            bilgi.Text = "Kontrol ediliyor…";
            try
            {
                var onizleme = await servis.BelgeCariTasimaOnizleAsync(tur, evrakTip, seri, sira, secim.Kod);
                // Drops out-of-order replies: if the user picks A and then B, A's late preview
                // returns here because SelectedItem is now B.
                if (!ReferenceEquals(hedefKutusu.SelectedItem, secim)) return;
                bilgi.Text = OnizlemeMetni(onizleme);
                dialog.IsPrimaryButtonEnabled = onizleme.Tasinabilir;
            }
            catch (Exception ex)
            {
                if (!ReferenceEquals(hedefKutusu.SelectedItem, secim)) return;
                // On error the confirm button stays disabled, as it was set before the preview
                // call.
                bilgi.Text = HataBildir.Mesaj(ex);
            }
        };

        var sonuc = await dialog.ShowAsync();
        // The code is returned only when the user clicks the primary button and a card is still
        // selected.
        return sonuc == Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary && hedefKutusu.SelectedItem is BelgeCariKart secilen
            ? secilen.Kod : null;
    }

    private static async Task<IReadOnlyList<Cari>?> CariListesiAsync(ICariService cariServis)
    {
        // A cache hit returns without a server call.
        if (cariServis.CachedCariler is { } cache) return cache;
        try { return await cariServis.GetCarilerAsync(); }
        catch (Exception ex) { HataBildir.Sessiz(ex); return null; }
    }

    private static async Task ListeyiTazeleAsync(ICariService cariServis)
    {
        try { await cariServis.RefreshCarilerAsync().ConfigureAwait(false); }
        catch (Exception ex) { HataBildir.Sessiz(ex); }
    }

    /// <summary>
    /// For example, seri "A" and sira 12 give "A-12"; an empty or whitespace seri gives just "12".
    /// </summary>
    private static string Etiket(string seri, int sira) => string.IsNullOrWhiteSpace(seri) ? sira.ToString() : $"{seri}-{sira}";

    private static string OnizlemeMetni(BelgeCariTasimaOnizleme on)
    {
        // A blocked preview shows only the server's reason, or a default text when none is given.
        if (!on.Tasinabilir) return on.EngelNedeni ?? "Bu belge taşınamaz.";
        var satirlar = new List<string>
        {
            "Taşınacak: " + on.Etki.Ozet() + ".",
            "Muhasebe fişine dokunulmaz" + (string.IsNullOrWhiteSpace(on.OrtakMuhKod) ? "." : $" (ortak muhasebe kodu {on.OrtakMuhKod}).")
        };
        // The amount line goes first and only when it is non-zero; warnings are appended last with
        // a warning prefix, and all lines are joined by newlines.
        if (on.Tutar != 0) satirlar.Insert(0, "Belge tutarı: " + Core.Bicim.TrBicim.Para(on.Tutar));
        satirlar.AddRange(on.Uyarilar.Select(u => "⚠ " + u));
        return string.Join("\n", satirlar);
    }
}
