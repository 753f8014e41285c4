/*
 * Shows a firm's current-account summary through a view model rebuilt on each navigation. Arriving
 * checks the role guard, takes the optional firm parameter, builds the view model (passing true
 * when no firm was given), refreshes bindings and starts loading without waiting. Load failures
 * land in the view model's Hata text. Leaving disposes the view model. Clicking a row opens the
 * account detail page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Tek bir firmanın cari özeti. <see cref="PatronFirmaGirdisi.Firma"/> verilirse o
/// firma, verilmezse rolün kendi firması(ları) gösterilir.
/// </summary>
public sealed partial class PatronCariPage : Page
{
	private readonly INavigationService _gezinme;

	public PatronCariPage()
	{
		InitializeComponent();
		_gezinme = App.Services.GetRequiredService<INavigationService>();
	}

	public PatronCariViewModel? ViewModel { get; private set; }

	protected override void OnNavigatedTo(NavigationEventArgs e)
	{
		base.OnNavigatedTo(e);

		// Patron panosu olmayan rol bu sayfaya gelirse yükleme başlatmadan çık.
		if (RolGuard.PatronPanoYoksaYonlendir())
			return;

		var girdi = e?.Parameter as PatronFirmaGirdisi;
		var firma = girdi?.Firma;
		ViewModel = new PatronCariViewModel(
			App.Services.GetRequiredService<IPatronRepository>(), firma, PatronSayfaYardimcisi.FirmaAdi(), firma is null)
		{
			AltBaslik = PatronSayfaYardimcisi.AltBaslik(firma),
		};
		// The view model is assigned after InitializeComponent, so compiled bindings must be
		// refreshed to pick up the new instance.
		Bindings.Update();
		// The discarded task can't fault, because YukleGuvenliAsync catches every exception
		// itself.
		_ = YukleGuvenliAsync();
	}

	protected override void OnNavigatedFrom(NavigationEventArgs e)
	{
		base.OnNavigatedFrom(e);
		ViewModel?.Dispose();
	}

	private async Task YukleGuvenliAsync(bool yenile = false)
	{
		// This assumes OnNavigatedTo has already set ViewModel, and the yenile flag is passed
		// through unchanged.
		try { await ViewModel!.YukleAsync(yenile); }
		catch (Exception ex) { ViewModel!.Hata = ex.Message; }
	}

	private void Geri_Click(object sender, RoutedEventArgs e) => _gezinme.GoBack();

	private void HataSeridi_Kapat(InfoBar sender, object args) => ViewModel!.HatayiKapat();

	private async void Yenile_Click(object sender, RoutedEventArgs e) => await YukleGuvenliAsync(yenile: true);

	private async void TekrarDene_Click(object sender, RoutedEventArgs e) => await YukleGuvenliAsync();

	private void Satir_Click(object sender, ItemClickEventArgs e)
	{
		if (e?.ClickedItem is not PatronListeSatiri satir || !satir.Tiklanabilir)
			return;
		if (satir.Etiket is not PatronCariSatiri satirCari)
			return;

		// If the cache is null or lacks this code, a minimal Cari is built whose title falls back
		// to the code.
		var cari = App.Services.GetRequiredService<ICariService>().CachedCariler?.FirstOrDefault(c => c.Kod == satirCari.Kod);
		if (cari is null)
		{
			cari = new Cari(satirCari.Kod, satirCari.Unvan ?? satirCari.Kod,
				null, null, null, null, null, null, null, 0, null, null, 0);
		}
		_gezinme.Navigate<CariDetayPage>(cari);
	}
}
