/*
 * Shows a modal ContentDialog for editing a cari's connection-condition text and writes that text
 * to the server through ICariService. The local function sayaciGuncelle is the one place that
 * updates the length counter and the primary button's enabled state and label. Its inputs are the
 * last known server text (kayitli), the box text and the busy flag. Saving keeps the dialog open
 * until the server reports success. A CAKISMA result makes the server's current text the new base
 * and shows it read-only, while the typed text stays in the box.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Refit;
using System.Net;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Cari için bağlantı şartları editörü. Metin sunucuya yazılır; diyalog açıkken sunucudaki
/// metin değiştiyse güncel metin gösterilir ve yazılan metin elde kalır.
/// </summary>
internal static class CariBaglantiSartiDialog
{
	internal sealed record Sonuc(string Metin);

	/// <returns>“Kaydet” ile yazılmışsa yeni metin (temizlemede <c>Metin</c> <c>null</c>); “Vazgeç”/kapamada <c>null</c>.</returns>
	public static async Task<Sonuc> GosterAsync(XamlRoot xamlRoot, Cari cari, string mevcutNot)
	{
		var servis = App.Services.GetRequiredService<ICariService>();
		// kayitli is sent as the third argument of every write. After a CAKISMA response it holds
		// the server's text, so the next save sends that text instead of mevcutNot.
		string kayitli = mevcutNot;
		// sonuc stays null unless a write succeeds, so closing with Vazgeç or after failed
		// attempts returns null.
		Sonuc sonuc = null;

		var kutu = new TextBox
		{
			AcceptsReturn = true,
			TextWrapping = TextWrapping.Wrap,
			IsSpellCheckEnabled = false,
			MinHeight = 200,
			MaxHeight = 340,
			MinWidth = 460,
			Text = CariBaglantiSartiDuzenleme.BaslangicMetni(mevcutNot),
			PlaceholderText = "Örn. Bymet 2026 %40+10",
		};
		ScrollViewer.SetVerticalScrollBarVisibility(kutu, ScrollBarVisibility.Auto);

		var yardim = new TextBlock
		{
			Text = "Her satıra bir şart: <stok ön eki> <liste> %<iskonto>[+<iskonto>] — örn. Bymet 2026 %40+10. Boş satırın altındakiler yürürlükten kalkmış (BİTEN ESKİ) şartlardır; boş satırları silmeyin.",
			TextWrapping = TextWrapping.Wrap,
			FontSize = 11,
			Foreground = (Brush)Application.Current.Resources["TextFillColorTertiaryBrush"],
		};

		var sayac = new TextBlock
		{
			FontSize = 11,
			HorizontalAlignment = HorizontalAlignment.Right,
			Foreground = (Brush)Application.Current.Resources["TextFillColorTertiaryBrush"],
		};

		var hata = new TextBlock
		{
			TextWrapping = TextWrapping.Wrap,
			IsTextSelectionEnabled = true,
			Visibility = Visibility.Collapsed,
			Foreground = (Brush)Application.Current.Resources["SystemFillColorCriticalBrush"]
		};

		var guncelBaslik = new TextBlock
		{
			Text = "Sunucudaki güncel metin (siz yazarken değişti):",
			FontSize = 11,
			FontWeight = FontWeights.Bold,
			Visibility = Visibility.Collapsed
		};
		var guncelMetin = new TextBox
		{
			IsReadOnly = true,
			AcceptsReturn = true,
			TextWrapping = TextWrapping.Wrap,
			MaxHeight = 140,
			Visibility = Visibility.Collapsed
		};

		var icerik = new StackPanel { Spacing = 8 };
		icerik.Children.Add(new TextBlock
		{
			Text = $"{cari.Kod} · {cari.Unvan}",
			FontWeight = FontWeights.SemiBold,
			TextWrapping = TextWrapping.Wrap,
		});
		icerik.Children.Add(kutu);
		icerik.Children.Add(sayac);
		icerik.Children.Add(yardim);
		icerik.Children.Add(hata);
		icerik.Children.Add(guncelBaslik);
		icerik.Children.Add(guncelMetin);

		var dialog = DiyalogStili.ButonDili(new ContentDialog
		{
			Title = "Bağlantı şartları",
			Content = new ScrollViewer { MaxHeight = 560, Content = icerik },
			PrimaryButtonText = "Kaydet",
			CloseButtonText = "Vazgeç",
			DefaultButton = ContentDialogButton.Close,
			XamlRoot = xamlRoot,
		}, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

		// mesgul is true only while a write is awaited. It makes a second click return early, and
		// it goes into Kaydedilebilir to disable the button.
		bool mesgul = false;

		void sayaciGuncelle()
		{
			string metin = kutu.Text;
			sayac.Text = $"{CariBaglantiSartiDuzenleme.Uzunluk(metin)} / {4000}";
			sayac.Foreground = CariBaglantiSartiDuzenleme.SinirAsildi(metin)
				? (Brush)Application.Current.Resources["SystemFillColorCriticalBrush"]
				: (Brush)Application.Current.Resources["TextFillColorTertiaryBrush"];
			// The button label and enabled state depend on kayitli, so after a conflict they are
			// judged against the server's text rather than the original note.
			dialog.IsPrimaryButtonEnabled = CariBaglantiSartiDuzenleme.Kaydedilebilir(kayitli, metin, mesgul);
			dialog.PrimaryButtonText = mesgul
				? "Kaydediliyor…"
				: CariBaglantiSartiDuzenleme.TemizlemeMi(kayitli, metin) ? "Notu Temizle" : "Kaydet";
		}

		// Any edit hides the previous save error.
		kutu.TextChanged += (_, __) =>
		{
			hata.Visibility = Visibility.Collapsed;
			sayaciGuncelle();
		};
		sayaciGuncelle();

		dialog.PrimaryButtonClick += async (_, args) =>
		{
			// Cancel is set to true first so the dialog stays open across the await. Only a
			// successful write sets it back to false, and the deferral makes the dialog wait for
			// that decision.
			args.Cancel = true;
			if (mesgul) return;
			var deferral = args.GetDeferral();
			mesgul = true;
			kutu.IsEnabled = false;
			hata.Visibility = Visibility.Collapsed;
			sayaciGuncelle();
			try
			{
				// The box text is passed through BaslangicMetni before sending, the same
				// normalisation used for the initial box text.
				var gonderilecek = CariBaglantiSartiDuzenleme.BaslangicMetni(kutu.Text);
				var r = await servis.BaglantiSartiYazAsync(cari.Kod, gonderilecek, kayitli);
				if (r.Basarili)
				{
					// A blank or whitespace-only text from the server becomes null, the cleared
					// form of Sonuc.
					sonuc = new Sonuc(string.IsNullOrWhiteSpace(r.Metin) ? null : r.Metin);
					args.Cancel = false;
					return;
				}
				hata.Text = string.IsNullOrWhiteSpace(r.Mesaj) ? "Bağlantı şartları kaydedilemedi." : r.Mesaj;
				hata.Visibility = Visibility.Visible;
				// The message is already shown. A conflict also replaces the base text and reveals
				// the read-only server text, leaving the user's edit untouched.
				if (r.Durum == "CAKISMA")
				{
					// Diyalog açıkken başka kapıdan gelen güncel metin gösterilir; yazılan metin elde kalır.
					kayitli = r.Metin;
					guncelMetin.Text = CariBaglantiSartiDuzenleme.BaslangicMetni(r.Metin);
					guncelBaslik.Visibility = Visibility.Visible;
					guncelMetin.Visibility = Visibility.Visible;
				}
			}
			catch (Exception ex)
			{
				// An ApiException with status 404 and an empty body gets a fixed message. Every
				// other exception is worded by HataBildir.Mesaj.
				hata.Text = ex is ApiException api && api.StatusCode == HttpStatusCode.NotFound && string.IsNullOrWhiteSpace(api.Content)
					? "Bağlantı şartı düzenleme bu sunucuda henüz yok (HTTP 404) — sunucu güncellenmeli."
					: HataBildir.Mesaj(ex);
				hata.Visibility = Visibility.Visible;
			}
			finally
			{
				// This also runs after a successful write, so the box is re-enabled and the
				// deferral is always completed, whether or not the dialog closes.
				mesgul = false;
				kutu.IsEnabled = true;
				sayaciGuncelle();
				deferral.Complete();
			}
		};

		await dialog.ShowAsync();
		return sonuc;
	}
}
