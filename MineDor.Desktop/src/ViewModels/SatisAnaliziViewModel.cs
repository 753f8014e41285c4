using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

public sealed partial class SatisAnaliziViewModel : ObservableObject
{
	/// <summary>
	/// Fallback message for a search that hides every row, used whenever the current result
	/// supplies no text of its own.
	/// </summary>
	private const string AramaSonucsuzVarsayilan = "Aramayla eşleşen satır yok. Üstteki toplamlar dönemin tamamını gösterir.";

	/// <summary>
	/// Turkish formatting puts dots between thousands and uses a comma for decimals, so "N0" turns
	/// 1234567 into "1.234.567".
	/// </summary>
	private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

	private readonly IRaporService _service;

	/// <summary>
	/// Start and end of the period being reported; InitAsync treats a default start as "no period
	/// chosen yet".
	/// </summary>
	private DateOnly _baslangic;
	private DateOnly _bitis;
	/// <summary>
	/// The applied filter selections that go into every query; the panel checkboxes are only a
	/// draft until FiltreUygulaAsync copies them here.
	/// </summary>
	private List<string> _seciliPlasiyerler = new();
	private List<string> _seciliAnaGruplar = new();
	private List<string> _seciliMarkalar = new();
	/// <summary>
	/// Filter options fetched from the service; once this is non-null, FiltreleriYukleAsync does
	/// not fetch them again.
	/// </summary>
	private SatisAnaliziFiltreler? _filtreler;
	/// <summary>
	/// Every row of the latest result before the text search; Satirlar holds only the rows the
	/// search lets through.
	/// </summary>
	private List<SatisSatirGoruntu> _tumSatirlar = new();
	/// <summary>
	/// Token source of the load in flight; each new load cancels it before creating its own.
	/// </summary>
	private CancellationTokenSource? _cts;
	/// <summary>
	/// Query of the most recent load; a response whose query no longer matches this field is
	/// dropped.
	/// </summary>
	private SatisAnaliziSorgu? _bekleyenSorgu;

	[ObservableProperty]
	private SatisDonemi _donem = SatisDonemi.BuAy;

	[ObservableProperty]
	private string _donemEtiket = "—";

	[ObservableProperty]
	private bool _gezinmeVar = true;

	[ObservableProperty]
	private bool _sonrakiyeGidilebilir;

	[ObservableProperty]
	private bool _ozelAralikGorunur;

	[ObservableProperty]
	private DateTimeOffset _ozelBaslangic = DateTimeOffset.Now.AddDays(-30);

	[ObservableProperty]
	private DateTimeOffset _ozelBitis = DateTimeOffset.Now;

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(EksenPlasiyerSecili))]
	[NotifyPropertyChangedFor(nameof(EksenCariSecili))]
	[NotifyPropertyChangedFor(nameof(EksenUrunSecili))]
	private SatisEkseni _kokEksen;

	[ObservableProperty]
	private SatisSiralama _siralama;

	[ObservableProperty]
	private bool _drillenmis;

	[ObservableProperty]
	private string _adKolonBaslik = "Plasiyer";

	[ObservableProperty]
	private bool _belgeEkseni;

	[ObservableProperty]
	private bool _kisayolKolonuGorunur;

	[ObservableProperty]
	private string _stokArama = string.Empty;

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(FiltreAktif))]
	[NotifyPropertyChangedFor(nameof(FiltreRozetText))]
	private int _aktifFiltreSayisi;

	[ObservableProperty]
	private string _panelStokArama = string.Empty;

	[ObservableProperty]
	private bool _filtrelerYukleniyor;

	[ObservableProperty]
	private string _panelAnaGrupNot = string.Empty;

	[ObservableProperty]
	private string _panelMarkaNot = string.Empty;

	[ObservableProperty]
	private bool _panelPlasiyerVar;

	[ObservableProperty]
	private bool _panelAnaGrupVar;

	[ObservableProperty]
	private bool _panelMarkaVar;

	/// <summary>
	/// Null means no result is on screen; InitAsync then loads, and a failed load shows
	/// ErrorMessage instead of YenilemeHatasi.
	/// </summary>
	[ObservableProperty]
	private SatisAnaliziSonuc? _sonuc;

	[ObservableProperty]
	private bool _isLoading;

	[ObservableProperty]
	private string? _errorMessage;

	/// <summary>
	/// Error text from a failed refresh, shown while the previous result stays visible.
	/// </summary>
	[ObservableProperty]
	private string? _yenilemeHatasi;

	[ObservableProperty]
	private bool _dosyaHazirlaniyor;

	[ObservableProperty]
	private string _arama = string.Empty;

	[ObservableProperty]
	private string _ciroText = "₺0";

	[ObservableProperty]
	private string _ciroKdvDahilText = "₺0";

	[ObservableProperty]
	private string _iadeText = "₺0";

	[ObservableProperty]
	private bool _iadeVar;

	[ObservableProperty]
	private string _belgeSayisiText = "0";

	[ObservableProperty]
	private string _karText = "₺0";

	[ObservableProperty]
	private string _karYuzdeText = "%0,00";

	[ObservableProperty]
	private bool _karPozitif = true;

	[ObservableProperty]
	private bool _karBloguGorunur;

	[ObservableProperty]
	private string _karKapsamNotu = string.Empty;

	[ObservableProperty]
	private bool _karKapsamsizNotGorunur;

	[ObservableProperty]
	private bool _degisimRozetiGorunur;

	[ObservableProperty]
	private string _degisimText = string.Empty;

	[ObservableProperty]
	private bool _degisimArtis = true;

	[ObservableProperty]
	private string _oncekiDonemText = string.Empty;

	[ObservableProperty]
	private bool _oncekiDonemGorunur;

	[ObservableProperty]
	private string _kirpmaNotu = string.Empty;

	[ObservableProperty]
	private bool _kirpmaNotuGorunur;

	[ObservableProperty]
	private bool _aramaSonucsuz;

	[ObservableProperty]
	private string _aramaSonucsuzMetni = AramaSonucsuzVarsayilan;

	[ObservableProperty]
	private bool _listeBos;

	/// <summary>
	/// Whether the result allows profit to be seen; SiralamaSecenekleriniKur offers the profit sort
	/// only when this is true.
	/// </summary>
	[ObservableProperty]
	private bool _karVar;

	[ObservableProperty]
	private SatisSiralamaGorunum? _seciliSiralama;

	public SatisAnaliziViewModel(IRaporService service)
	{
		_service = service;
	}

	public bool EksenPlasiyerSecili => KokEksen == SatisEkseni.Plasiyer;

	public bool EksenCariSecili => KokEksen == SatisEkseni.Cari;

	public bool EksenUrunSecili => KokEksen == SatisEkseni.Urun;

	/// <summary>
	/// Drill levels in the order they were opened; the last node's axis decides what the list
	/// shows, and its keys narrow the query.
	/// </summary>
	public List<SatisDrillDugum> DrillYolu { get; } = new();

	public BulkObservableCollection<BreadcrumbDugum> Breadcrumb { get; } = new();

	/// <summary>
	/// With no drill level open the root axis is shown; otherwise the axis of the deepest node is
	/// shown.
	/// </summary>
	public SatisEkseni AktifEksen => DrillYolu.Count > 0 ? DrillYolu[DrillYolu.Count - 1].Eksen : KokEksen;

	public bool FiltreAktif => AktifFiltreSayisi > 0;

	public string FiltreRozetText => AktifFiltreSayisi.ToString(CultureInfo.InvariantCulture);

	public BulkObservableCollection<FiltreSecenekGorunum> PanelPlasiyerler { get; } = new();

	public BulkObservableCollection<FiltreSecenekGorunum> PanelAnaGruplar { get; } = new();

	public BulkObservableCollection<FiltreSecenekGorunum> PanelMarkalar { get; } = new();

	public BulkObservableCollection<SatisSatirGoruntu> Satirlar { get; } = new();

	public BulkObservableCollection<SatisSiralamaGorunum> SiralamaSecenekleri { get; } = new();

	/// <summary>
	/// The first Sonuc check makes repeated calls do nothing once a result exists or a load is
	/// running. Filter options load without being awaited, so they arrive alongside the report.
	/// </summary>
	[RelayCommand]
	private async Task InitAsync(CancellationToken ct = default)
	{
		if (Sonuc != null || IsLoading)
		{
			return;
		}
		if (_baslangic == default)
		{
			DonemUygula(SatisDonemi.BuAy);
		}
		SiralamaSecenekleriniKur();
		BreadcrumbGuncelle();
		_ = FiltreleriYukleAsync();
		await YukleAsync(false, ct).ConfigureAwait(true);
	}

	/// <summary>
	/// Returns the view to its initial state without loading. Cancelling _cts and clearing
	/// _bekleyenSorgu makes any response still in flight fail the pending-query check, so it is
	/// discarded. Sonuc becomes null, so the next InitAsync loads again.
	/// </summary>
	public void BasaAl()
	{
		_cts?.Cancel();
		_bekleyenSorgu = null;
		IsLoading = false;
		Sonuc = null;
		_tumSatirlar = new List<SatisSatirGoruntu>();
		Satirlar.ReplaceAll(null);
		DrillYolu.Clear();
		Drillenmis = false;
		KokEksen = SatisEkseni.Plasiyer;
		Siralama = SatisSiralama.Ciro;
		KarVar = false;
		_seciliPlasiyerler = new List<string>();
		_seciliAnaGruplar = new List<string>();
		_seciliMarkalar = new List<string>();
		StokArama = string.Empty;
		Arama = string.Empty;
		FiltreSayisiGuncelle();
		FiltrePaneliniHazirla();
		ErrorMessage = null;
		YenilemeHatasi = null;
		ListeBos = false;
		AramaSonucsuz = false;
		KirpmaNotuGorunur = false;
		DonemUygula(SatisDonemi.BuAy);
		BreadcrumbGuncelle();
	}

	/// <summary>
	/// Choosing the custom period only opens the range editor, prefilled with the current range; no
	/// load starts until OzelAralikUygulaAsync runs.
	/// </summary>
	public Task DonemSecAsync(SatisDonemi donem)
	{
		if (donem == SatisDonemi.Ozel)
		{
			Donem = SatisDonemi.Ozel;
			OzelAralikGorunur = true;
			GezinmeVar = false;
			SonrakiyeGidilebilir = false;
			OzelBaslangic = new DateTimeOffset(_baslangic.ToDateTime(TimeOnly.MinValue));
			OzelBitis = new DateTimeOffset(_bitis.ToDateTime(TimeOnly.MinValue));
			DonemEtiket = SatisDonemAraligi.Etiket(SatisDonemi.Ozel, _baslangic, _bitis);
			return Task.CompletedTask;
		}
		DonemUygula(donem);
		return YukleAsync(false, CancellationToken.None);
	}

	public Task OncekiDonemeAsync() => DonemKaydirAsync(-1);

	public Task SonrakiDonemeAsync()
	{
		if (!SonrakiyeGidilebilir)
		{
			return Task.CompletedTask;
		}
		return DonemKaydirAsync(1);
	}

	/// <summary>
	/// Shifts the current period by adim whole periods from the current start; for a custom range
	/// GezinmeVar is false and nothing happens.
	/// </summary>
	private Task DonemKaydirAsync(int adim)
	{
		if (!GezinmeVar)
		{
			return Task.CompletedTask;
		}
		var (bas, bit) = SatisDonemAraligi.Kaydir(Donem, _baslangic, adim);
		AralikAta(bas, bit);
		return YukleAsync(false, CancellationToken.None);
	}

	/// <summary>
	/// A reversed pick is swapped, so choosing the 10th as start and the 3rd as end reports the 3rd
	/// through the 10th.
	/// </summary>
	public Task OzelAralikUygulaAsync()
	{
		DateOnly bas = DateOnly.FromDateTime(OzelBaslangic.LocalDateTime);
		DateOnly bit = DateOnly.FromDateTime(OzelBitis.LocalDateTime);
		if (bas > bit)
		{
			(bas, bit) = (bit, bas);
		}
		Donem = SatisDonemi.Ozel;
		AralikAta(bas, bit);
		return YukleAsync(false, CancellationToken.None);
	}

	private void DonemUygula(SatisDonemi donem)
	{
		Donem = donem;
		OzelAralikGorunur = donem == SatisDonemi.Ozel;
		var (bas, bit) = SatisDonemAraligi.Uygula(donem);
		AralikAta(bas, bit);
	}

	/// <summary>
	/// Sets the range and every value derived from it; Donem must already hold the new period,
	/// because the label and both navigation flags read it.
	/// </summary>
	private void AralikAta(DateOnly bas, DateOnly bit)
	{
		_baslangic = bas;
		_bitis = bit;
		DonemEtiket = SatisDonemAraligi.Etiket(Donem, bas, bit);
		GezinmeVar = Donem != SatisDonemi.Ozel;
		SonrakiyeGidilebilir = SatisDonemAraligi.SonrakiyeGidilebilir(Donem, bit);
	}

	/// <summary>
	/// Picking the root axis that is already shown with no drill level open does nothing; any other
	/// pick discards the drill path and reloads.
	/// </summary>
	public Task EksenSecAsync(SatisEkseni eksen)
	{
		if (KokEksen == eksen && DrillYolu.Count == 0)
		{
			return Task.CompletedTask;
		}
		KokEksen = eksen;
		DrillYolu.Clear();
		Drillenmis = false;
		BreadcrumbGuncelle();
		return YukleAsync(false, CancellationToken.None);
	}

	public Task SiralamaSecAsync(SatisSiralama siralama)
	{
		if (Siralama == siralama)
		{
			return Task.CompletedTask;
		}
		Siralama = siralama;
		return YukleAsync(false, CancellationToken.None);
	}

	/// <summary>
	/// Copies the applied filters back into the panel draft, so edits made in the panel but never
	/// applied are lost when it is prepared again.
	/// </summary>
	public void FiltrePaneliniHazirla()
	{
		PanelStokArama = StokArama;
		foreach (FiltreSecenekGorunum secenek in PanelPlasiyerler)
		{
			secenek.Secili = _seciliPlasiyerler.Contains(secenek.Deger);
		}
		foreach (FiltreSecenekGorunum secenek in PanelAnaGruplar)
		{
			secenek.Secili = _seciliAnaGruplar.Contains(secenek.Deger);
		}
		foreach (FiltreSecenekGorunum secenek in PanelMarkalar)
		{
			secenek.Secili = _seciliMarkalar.Contains(secenek.Deger);
		}
	}

	/// <summary>
	/// Commits the panel draft and reloads from the root, because drill keys picked under the old
	/// filters may not appear under the new ones.
	/// </summary>
	public Task FiltreUygulaAsync()
	{
		_seciliPlasiyerler = PanelPlasiyerler.Where(s => s.Secili).Select(s => s.Deger).ToList();
		_seciliAnaGruplar = PanelAnaGruplar.Where(s => s.Secili).Select(s => s.Deger).ToList();
		_seciliMarkalar = PanelMarkalar.Where(s => s.Secili).Select(s => s.Deger).ToList();
		StokArama = PanelStokArama.Trim();
		FiltreSayisiGuncelle();
		DrillYolu.Clear();
		Drillenmis = false;
		BreadcrumbGuncelle();
		return YukleAsync(false, CancellationToken.None);
	}

	public Task FiltreleriTemizleAsync()
	{
		foreach (FiltreSecenekGorunum secenek in PanelPlasiyerler)
		{
			secenek.Secili = false;
		}
		foreach (FiltreSecenekGorunum secenek in PanelAnaGruplar)
		{
			secenek.Secili = false;
		}
		foreach (FiltreSecenekGorunum secenek in PanelMarkalar)
		{
			secenek.Secili = false;
		}
		PanelStokArama = string.Empty;
		return FiltreUygulaAsync();
	}

	/// <summary>
	/// Each selected value counts separately, plus one for a non-blank stock search: two
	/// salespeople, one brand and the search "vida" give 4.
	/// </summary>
	private void FiltreSayisiGuncelle()
	{
		AktifFiltreSayisi = _seciliPlasiyerler.Count + _seciliAnaGruplar.Count + _seciliMarkalar.Count + (string.IsNullOrWhiteSpace(StokArama) ? 0 : 1);
	}

	/// <summary>
	/// Errors are reported without a message box. _filtreler stays null after a failure, so a later
	/// call tries again. Salesperson options use the name as both value and label.
	/// </summary>
	private async Task FiltreleriYukleAsync()
	{
		if (_filtreler != null || FiltrelerYukleniyor)
		{
			return;
		}
		FiltrelerYukleniyor = true;
		try
		{
			SatisAnaliziFiltreler filtreler = await _service.GetSatisAnaliziFiltreleriAsync(default).ConfigureAwait(true);
			_filtreler = filtreler;
			PanelPlasiyerler.ReplaceAll(filtreler.Plasiyerler.Select(p => new FiltreSecenekGorunum(p, p)));
			PanelAnaGruplar.ReplaceAll(filtreler.AnaGruplar.Select(o => new FiltreSecenekGorunum(o.Deger, o.Etiket)));
			PanelMarkalar.ReplaceAll(filtreler.Markalar.Select(o => new FiltreSecenekGorunum(o.Deger, o.Etiket)));
			PanelPlasiyerVar = PanelPlasiyerler.Count > 0;
			PanelAnaGrupVar = PanelAnaGruplar.Count > 0;
			PanelMarkaVar = PanelMarkalar.Count > 0;
			PanelAnaGrupNot = $"Cironun %{filtreler.AnaGrupKapsamYuzde}'inde ürün grubu tanımlı; kalanı “(Grupsuz)” altında.";
			PanelMarkaNot = $"Cironun %{filtreler.MarkaKapsamYuzde}'inde marka tanımlı; kalanı “(Grupsuz)” altında.";
			FiltrePaneliniHazirla();
		}
		catch (Exception ex)
		{
			HataBildir.Sessiz(ex);
		}
		finally
		{
			FiltrelerYukleniyor = false;
		}
	}

	/// <summary>
	/// Returns true only when a new drill level was pushed. Document rows are the deepest level and
	/// cannot be opened. The row's key goes into the slot for the axis being left, so opening a
	/// salesperson row fills the salesperson key on a node whose axis is the child axis.
	/// </summary>
	public async Task<bool> SatiraBasAsync(SatisSatirGoruntu? satir)
	{
		if (satir == null)
		{
			return false;
		}
		SatisEkseni aktif = AktifEksen;
		if (aktif == SatisEkseni.Belge)
		{
			return false;
		}
		if (!satir.DrillEdilebilir)
		{
			return false;
		}
		if (SatisAnaliziEnumlari.AltEksen(aktif) is not { } alt)
		{
			return false;
		}
		SatisDrillDugum? dugum = aktif switch
		{
			SatisEkseni.Plasiyer => new SatisDrillDugum(alt, satir.Etiket, satir.Anahtar, null, null),
			SatisEkseni.Cari => new SatisDrillDugum(alt, satir.Etiket, null, satir.Anahtar, null),
			SatisEkseni.Urun => new SatisDrillDugum(alt, satir.Etiket, null, null, satir.Anahtar),
			_ => null
		};
		if (dugum == null)
		{
			return false;
		}
		DrillYolu.Add(dugum);
		Drillenmis = true;
		BreadcrumbGuncelle();
		await YukleAsync(false, CancellationToken.None).ConfigureAwait(true);
		return true;
	}

	/// <summary>
	/// Removes the deepest level; the reload is started but not awaited.
	/// </summary>
	public bool DrillGeri()
	{
		if (DrillYolu.Count == 0)
		{
			return false;
		}
		_ = SeviyeyeGitAsync(DrillYolu.Count - 1);
		return true;
	}

	/// <summary>
	/// hedefDerinlik is the number of drill nodes to keep, with 0 meaning the root. Negative values
	/// clamp to 0, and a depth at or beyond the current count does nothing. For example, with three
	/// nodes and target 1, only the first node remains.
	/// </summary>
	public Task SeviyeyeGitAsync(int hedefDerinlik)
	{
		int hedef = Math.Max(0, hedefDerinlik);
		if (hedef >= DrillYolu.Count)
		{
			return Task.CompletedTask;
		}
		while (DrillYolu.Count > hedef)
		{
			DrillYolu.RemoveAt(DrillYolu.Count - 1);
		}
		Drillenmis = DrillYolu.Count > 0;
		BreadcrumbGuncelle();
		return YukleAsync(false, CancellationToken.None);
	}

	/// <summary>
	/// The root crumb has depth 0 and drill node i has depth i+1; only the last crumb is flagged as
	/// the current one, which is the root when nothing is drilled.
	/// </summary>
	private void BreadcrumbGuncelle()
	{
		var dugumler = new List<BreadcrumbDugum>
		{
			new BreadcrumbDugum(SatisAnaliziEnumlari.Baslik(KokEksen), 0, DrillYolu.Count == 0)
		};
		for (int i = 0; i < DrillYolu.Count; i++)
		{
			dugumler.Add(new BreadcrumbDugum(DrillYolu[i].Baslik, i + 1, i == DrillYolu.Count - 1));
		}
		Breadcrumb.ReplaceAll(dugumler);
	}

	[RelayCommand]
	private Task YenileAsync() => YukleAsync(true, CancellationToken.None);

	/// <summary>
	/// Merges the applied filters with the drill path. A salesperson opened by drilling replaces
	/// the selected salesperson list with just that one. The account and stock keys come from the
	/// deepest node that carries them, and a blank stock search is sent as null.
	/// </summary>
	public SatisAnaliziSorgu AktifSorgu()
	{
		string? plasiyer = DrillYolu.LastOrDefault(d => d.Plasiyer != null)?.Plasiyer;
		return new SatisAnaliziSorgu(
			_baslangic,
			_bitis,
			AktifEksen,
			plasiyer != null ? new List<string> { plasiyer } : _seciliPlasiyerler,
			DrillYolu.LastOrDefault(d => d.Cari != null)?.Cari,
			_seciliAnaGruplar,
			_seciliMarkalar,
			string.IsNullOrWhiteSpace(StokArama) ? null : StokArama,
			DrillYolu.LastOrDefault(d => d.StokKodu != null)?.StokKodu,
			Siralama);
	}

	/// <summary>
	/// Latest call wins. koru keeps the old result on screen during a refresh, while other callers
	/// clear it first. After the await, the result is applied only if this call was not cancelled
	/// and its query is still pending.
	/// </summary>
	private async Task YukleAsync(bool koru, CancellationToken outer)
	{
		SatisAnaliziSorgu sorgu = AktifSorgu();
		// Previous period of the same length, sent so the service can compute the change badge.
		var onceki = SatisDonemAraligi.OncekiAralik(Donem, _baslangic, _bitis);
		_bekleyenSorgu = sorgu;
		_cts?.Cancel();
		_cts = CancellationTokenSource.CreateLinkedTokenSource(outer);
		CancellationToken ct = _cts.Token;
		IsLoading = true;
		ErrorMessage = null;
		YenilemeHatasi = null;
		// Column header and column visibility follow the query's axis before the request, so they
		// already match while loading.
		AdKolonBaslik = SatisAnaliziEnumlari.Baslik(sorgu.Eksen);
		BelgeEkseni = sorgu.Eksen == SatisEkseni.Belge;
		KisayolKolonuGorunur = sorgu.Eksen is SatisEkseni.Cari or SatisEkseni.Urun;
		if (!koru)
		{
			Sonuc = null;
			_tumSatirlar = new List<SatisSatirGoruntu>();
			Satirlar.ReplaceAll(null);
			ListeBos = false;
			AramaSonucsuz = false;
			KirpmaNotuGorunur = false;
		}
		try
		{
			SatisAnaliziSonuc sonuc = await _service.GetSatisAnaliziAsync(sorgu, onceki, ct).ConfigureAwait(true);
			if (ct.IsCancellationRequested || _bekleyenSorgu != sorgu)
			{
				return;
			}
			Uygula(sonuc);
			IsLoading = false;
		}
		catch (Exception) when (ct.IsCancellationRequested)
		{
		}
		catch (Exception ex)
		{
			if (_bekleyenSorgu != sorgu)
			{
				return;
			}
			string mesaj = "Rapor alınamadı: " + HataBildir.Mesaj(ex);
			// A failure while an older result is still visible becomes a refresh warning rather
			// than replacing the result with an error.
			if (Sonuc != null)
			{
				YenilemeHatasi = mesaj;
			}
			else
			{
				ErrorMessage = mesaj;
			}
			IsLoading = false;
		}
		finally
		{
			// A superseded call must not clear the spinner belonging to the newer load.
			if (_bekleyenSorgu == sorgu)
			{
				IsLoading = false;
			}
		}
	}

	/// <summary>Sunucu sonucunu özet kartlarına ve satır listesine yansıtır.</summary>
	private void Uygula(SatisAnaliziSonuc sonuc)
	{
		Sonuc = sonuc;
		CiroText = Para(sonuc.ToplamCiroKdvHaric);
		CiroKdvDahilText = Para(sonuc.ToplamCiroKdvDahil);
		IadeText = Para(sonuc.ToplamIadeKdvHaric);
		IadeVar = sonuc.ToplamIadeKdvHaric != 0m;
		BelgeSayisiText = sonuc.ToplamBelgeSayisi.ToString("N0", Tr);

		// The profit sort is offered to users who may see profit; the card itself also needs a
		// total and some cost coverage.
		KarVar = sonuc.KarGoruntulenebilir;
		KarBloguGorunur = sonuc.KarGoster;
		KarText = Para(sonuc.ToplamKar ?? 0m);
		KarYuzdeText = Yuzde(sonuc.ToplamKarYuzde ?? 0m);
		KarPozitif = (sonuc.ToplamKar ?? 0m) >= 0m;
		KarKapsamsizNotGorunur = sonuc.KarKapsamsizNot;
		// The coverage note appears only when profit is shown and costed revenue is below total
		// revenue; with 800000 costed of 1000000 it names "₺800.000".
		KarKapsamNotu = sonuc.KarGoster && sonuc.ToplamMaliyetliCiro is { } maliyetli && maliyetli < sonuc.ToplamCiroKdvHaric
			? $"Kâr, maliyeti bilinen {Para(maliyetli)} ciro üzerinden hesaplandı."
			: string.Empty;

		if (sonuc.CiroDegisimYuzde is { } degisim)
		{
			DegisimRozetiGorunur = true;
			DegisimArtis = degisim >= 0m;
			// The sign is written once in front of the absolute value, so -12.34 becomes "-%12,3".
			DegisimText = (degisim >= 0m ? "+" : "-") + "%" + Math.Abs(degisim).ToString("N1", Tr);
		}
		else
		{
			DegisimRozetiGorunur = false;
			DegisimText = string.Empty;
		}
		OncekiDonemGorunur = sonuc.OncekiCiroKdvHaric is not null;
		OncekiDonemText = sonuc.OncekiCiroKdvHaric is { } oncekiCiro ? sonuc.OncekiDonemMetni(Para(oncekiCiro)) : string.Empty;

		KirpmaNotu = sonuc.KirpilmisMi
			? $"İlk {sonuc.Satirlar.Count} satır gösteriliyor (toplam {sonuc.GrupSayisi}). Toplamlar dönemin tamamını kapsar."
			: string.Empty;

		// Rows are built first. Sort options are then rebuilt, because KarVar may have changed.
		// The current search is applied last so it covers the new rows.
		_tumSatirlar = sonuc.Satirlar.Select(s => SatirGoruntusu(s, sonuc.Seviye)).ToList();
		SiralamaSecenekleriniKur();
		AramayiUygula();
	}

	/// <summary>
	/// Rows at document level are never drillable, whatever the service reports. The last three
	/// arguments carry the series, sequence and invoice id.
	/// </summary>
	private static SatisSatirGoruntu SatirGoruntusu(SatisAnaliziSatir s, string seviye)
	{
		// Account and product rows get the shortcut to their own card, except the "(Atanmamış)"
		// bucket, which has no card.
		bool kisayol = seviye is "cari" or "urun" && !s.AtanmamisMi;
		return new SatisSatirGoruntu(
			s.Anahtar,
			s.Etiket,
			AltEtiketKur(s, seviye),
			Para(s.CiroKdvHaric),
			s.CiroKdvHaric < 0m,
			Para(s.CiroKdvDahil),
			s.IadeKdvHaric != 0m ? Para(s.IadeKdvHaric) : string.Empty,
			s.BelgeSayisi.ToString("N0", Tr),
			s.Kar is { } kar ? Para(kar) : "—",
			s.KarYuzde is { } yuzde ? Yuzde(yuzde) : string.Empty,
			(s.Kar ?? 0m) >= 0m,
			!s.KarKapsamVar,
			s.Tarih ?? string.Empty,
			s.Iade,
			s.DrillEdilebilir && seviye != "belge",
			kisayol,
			kisayol ? (seviye == "cari" ? "Cari kartını aç" : "Stok hareketlerini aç") : string.Empty,
			seviye,
			s.Seri ?? string.Empty,
			s.Sira,
			s.FaturaGuid ?? string.Empty);
	}

	/// <summary>
	/// Joins the non-empty parts with " · ", so a subtitle "İstanbul" with 5 documents and no date
	/// gives "İstanbul · 5 belge"; at document level the count is left out.
	/// </summary>
	private static string AltEtiketKur(SatisAnaliziSatir s, string seviye)
	{
		var parcalar = new List<string>(3);
		if (!string.IsNullOrWhiteSpace(s.AltEtiket))
		{
			parcalar.Add(s.AltEtiket);
		}
		if (seviye != "belge")
		{
			parcalar.Add($"{s.BelgeSayisi} belge");
		}
		if (!string.IsNullOrWhiteSpace(s.Tarih))
		{
			parcalar.Add(s.Tarih);
		}
		return string.Join(" · ", parcalar);
	}

	/// <summary>
	/// With no tokens every row is shown; otherwise a row must contain all tokens. ListeBos means
	/// the server returned no rows. AramaSonucsuz means rows exist but the search hides them all,
	/// and in that case the truncation note is hidden.
	/// </summary>
	private void AramayiUygula()
	{
		string[] tokenlar = TurkceArama.Tokenize(Arama);
		List<SatisSatirGoruntu> gorunen = tokenlar.Length == 0
			? _tumSatirlar
			: _tumSatirlar.Where(s => TurkceArama.IcerirHepsi(s.AramaSamani, tokenlar)).ToList();
		Satirlar.ReplaceAll(gorunen);
		ListeBos = _tumSatirlar.Count == 0 && Sonuc != null;
		AramaSonucsuz = gorunen.Count == 0 && _tumSatirlar.Count > 0;
		AramaSonucsuzMetni = Sonuc?.AramaSonucsuzMetni() ?? AramaSonucsuzVarsayilan;
		KirpmaNotuGorunur = Sonuc is { KirpilmisMi: true } && !AramaSonucsuz;
	}

	/// <summary>
	/// The profit sort is offered only when KarVar is set. An unchanged option list is left alone,
	/// so the current selection is not reset. If the current sort is no longer offered, it falls
	/// back to revenue without reloading.
	/// </summary>
	private void SiralamaSecenekleriniKur()
	{
		List<SatisSiralamaGorunum> secenekler = Enum.GetValues<SatisSiralama>()
			.Where(s => KarVar || s != SatisSiralama.Kar)
			.Select(s => new SatisSiralamaGorunum(s, SatisAnaliziEnumlari.Baslik(s)))
			.ToList();
		if (SiralamaSecenekleri.Count == secenekler.Count
			&& SiralamaSecenekleri.Select(s => s.Deger).SequenceEqual(secenekler.Select(s => s.Deger)))
		{
			return;
		}
		SiralamaSecenekleri.ReplaceAll(secenekler);
		if (secenekler.All(s => s.Deger != Siralama))
		{
			Siralama = SatisSiralama.Ciro;
		}
		SeciliSiralama = secenekler.FirstOrDefault(s => s.Deger == Siralama);
	}

	/// <summary>
	/// Export uses the same query as the screen, so the file matches the current axis, drill level
	/// and filters.
	/// </summary>
	public Task<byte[]> DosyaIndirAsync(bool excel, CancellationToken ct = default)
	{
		return _service.GetSatisAnaliziDosyaAsync(AktifSorgu(), excel, ct);
	}

	public string DosyaAdi(bool excel)
	{
		// Combines the axis title with both ends of the range in invariant year-month-day form,
		// then replaces every character the file system rejects with '-'.
		string ad = $"Satis Analizi {SatisAnaliziEnumlari.Baslik(AktifEksen)} {_baslangic.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}_{_bitis.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}";
		foreach (char gecersiz in Path.GetInvalidFileNameChars())
		{
			ad = ad.Replace(gecersiz, '-');
		}
		return ad + (excel ? ".xlsx" : ".pdf");
	}

	/// <summary>
	/// Rounds to whole lira, so 1234.56 becomes "₺1.235".
	/// </summary>
	private static string Para(decimal v) => "₺" + v.ToString("N0", Tr);

	/// <summary>
	/// Two decimals with a comma, so 12.5 becomes "%12,50".
	/// </summary>
	private static string Yuzde(decimal v) => "%" + v.ToString("N2", Tr);

	/// <summary>
	/// Each edit of the search box filters the loaded rows locally, without a server request.
	/// </summary>
	partial void OnAramaChanged(string value)
	{
		AramayiUygula();
	}
}
