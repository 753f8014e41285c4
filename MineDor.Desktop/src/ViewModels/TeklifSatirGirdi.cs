using System.Collections.Generic;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Teklif oluşturma ekranında bir kalem. Miktar, birim fiyat ve üç iskonto kutusu kullanıcının
/// yazdığı metin olarak tutulur; tutarlar bu metinlerden hesaplanır. Stoku olmayan satır
/// (Shift+Insert ile açılan) boş satırdır: seçilecek stoku bekler ve teklife gönderilmez.
/// </summary>
public sealed partial class TeklifSatirGirdi : ObservableObject, ISatirGirdi
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Ekranın yeniden hesapladığı, girdilere bağlı değerler.</summary>
    private static readonly string[] HesapAlanlari =
    {
        nameof(Miktar), nameof(BirimFiyat), nameof(Net), nameof(NetText), nameof(IskontoTutarText),
        nameof(ToplamMaliyetText), nameof(MaliyetTutarText), nameof(MaliyetAltinda), nameof(KarVar),
        nameof(KarZararOzet), nameof(KdvAyirCipGoster), nameof(EslesmeMetni), nameof(EslesmeGoster),
    };

    /// <summary>Fiyat bilgisi (KDV, maliyet, paket birimleri, listeler) gelince değişenler.</summary>
    private static readonly string[] BilgiAlanlari =
    {
        nameof(KdvOraniText), nameof(BirimMaliyetText), nameof(Birim2Etiket), nameof(Birim2CipGoster),
        nameof(Birim2CevirGoster), nameof(Birim3Etiket), nameof(Birim3CipGoster), nameof(Birim3CevirGoster),
        nameof(SecilebilirListeler), nameof(ListeSeciciGoster),
    };

    private IReadOnlyList<StokFiyatListe> _listeler = Array.Empty<StokFiyatListe>();

    /// <summary>Üç kutuya sığmayan (4. ve sonraki) iskonto kademeleri; teklife aynen gider.</summary>
    private IReadOnlyList<decimal> _ekIskontolar = Array.Empty<decimal>();

    /// <summary>Metinler program tarafından yazılırken kullanıcı düzenlemesi sayılmaz.</summary>
    private bool _programYaziyor;

    /// <param name="stok">Kalemin stoku; null boş satırdır.</param>
    /// <param name="miktar">Başlangıç miktarı (yeni kalemde 1).</param>
    public TeklifSatirGirdi(Stok? stok, decimal miktar = 1m)
    {
        Stok = stok;
        _miktarText = stok is null ? string.Empty : MiktarMetni(miktar);
    }

    /// <summary>Tutarı etkileyen bir girdi değişti (kapsayıcı toplamları yeniler).</summary>
    public event EventHandler? Degisti;

    public Stok? Stok { get; }

    /// <summary>Henüz stok seçilmemiş yer tutucu satır.</summary>
    public bool BosSatir => Stok is null;

    public string StokKod => Stok?.Kod ?? string.Empty;
    public string StokIsim => Stok?.Isim ?? string.Empty;
    public string Birim => Stok?.Birim ?? string.Empty;

    /// <summary>Düzenlenen teklifte satırın numarası; yeni eklenen satırda null.</summary>
    public int? SatirNo { get; init; }

    /// <summary>Satır açıklaması (düzenlenen tekliften gelir, teklife geri gider).</summary>
    public string? Aciklama { get; set; }

    public string StokHareketIpucu => BosSatir
        ? string.Empty
        : $"{StokKod} · {StokIsim}\nEldeki: {TrBicim.Miktar(Stok!.EldekiMiktar)} {Birim} — stok hareketleri için tıklayın";

    // ---- Girdiler ----------------------------------------------------------------------------

    [ObservableProperty] private string _miktarText;
    [ObservableProperty] private string _birimFiyatText = string.Empty;
    [ObservableProperty] private string _iskonto1Text = string.Empty;
    [ObservableProperty] private string _iskonto2Text = string.Empty;
    [ObservableProperty] private string _iskonto3Text = string.Empty;

    partial void OnMiktarTextChanged(string value) => GirdiDegisti(fiyatAlani: false);
    partial void OnBirimFiyatTextChanged(string value) => GirdiDegisti(fiyatAlani: true);
    partial void OnIskonto1TextChanged(string value) => GirdiDegisti(fiyatAlani: true);
    partial void OnIskonto2TextChanged(string value) => GirdiDegisti(fiyatAlani: true);
    partial void OnIskonto3TextChanged(string value) => GirdiDegisti(fiyatAlani: true);

    private void GirdiDegisti(bool fiyatAlani)
    {
        // A hand-typed price or discount is no longer the applied list/previous price.
        if (fiyatAlani && !_programYaziyor) UygulandiRozeti = false;
        foreach (var ad in HesapAlanlari) OnPropertyChanged(ad);
        Degisti?.Invoke(this, EventArgs.Empty);
    }

    public decimal Miktar => TeklifOlusturViewModel.TeklifParse(MiktarText);
    public decimal BirimFiyat => TeklifOlusturViewModel.TeklifParse(BirimFiyatText);
    public decimal Isk1 => TeklifOlusturViewModel.TeklifParse(Iskonto1Text);
    public decimal Isk2 => TeklifOlusturViewModel.TeklifParse(Iskonto2Text);
    public decimal Isk3 => TeklifOlusturViewModel.TeklifParse(Iskonto3Text);

    /// <summary>Bütün kademeler sırasıyla (kutulardaki üç + ek kademeler), sondaki sıfırlar atılmış.</summary>
    public IReadOnlyList<decimal> IskontoOranlari
    {
        get
        {
            var hepsi = new List<decimal> { Isk1, Isk2, Isk3 };
            hepsi.AddRange(_ekIskontolar);
            while (hepsi.Count > 0 && hepsi[^1] == 0m) hepsi.RemoveAt(hepsi.Count - 1);
            return hepsi;
        }
    }

    /// <summary>Kademeler çarpılarak uygulanır: %10 + %10 → 0,9 × 0,9.</summary>
    private decimal IskontoCarpani => IskontoOranlari.Aggregate(1m, (c, o) => c * (1m - o / 100m));

    public decimal NetBirim => BirimFiyat * IskontoCarpani;
    public decimal Brut => TeklifOlusturViewModel.Para2(Miktar * BirimFiyat);
    public decimal Net => TeklifOlusturViewModel.Para2(Miktar * BirimFiyat * IskontoCarpani);
    public decimal IskontoTutar => Brut - Net;
    public decimal KdvTutar => TeklifOlusturViewModel.Para2(Net * KdvOrani / 100m);

    public string NetText => TeklifOlusturViewModel.Tl(Net);
    public string IskontoTutarText => TeklifOlusturViewModel.Tl(IskontoTutar);

    // ---- Ek iskonto --------------------------------------------------------------------------

    public bool EkIskontoVar => _ekIskontolar.Any(o => o > 0m);

    /// <summary>"+%2+1" — üç kutudan sonra gelen kademeler.</summary>
    public string EkIskontoGosterimi => EkIskontoVar
        ? "+%" + string.Join("+", _ekIskontolar.Where(o => o > 0m).Select(TeklifOlusturViewModel.OranTextGiris))
        : string.Empty;

    // ---- Fiyat bilgisi (stok fiyatı yanıtı) --------------------------------------------------

    public decimal KdvOrani { get; private set; }
    public decimal BirimMaliyet { get; private set; }
    public string? Birim2Ad { get; private set; }
    public decimal Birim2Carpan { get; private set; }
    public string? Birim3Ad { get; private set; }
    public decimal Birim3Carpan { get; private set; }

    public string KdvOraniText => "%" + KdvOrani.ToString("0.##", Tr);

    /// <summary>Fiyat bilgisi yükleniyor.</summary>
    [ObservableProperty] private bool _yukleniyor;

    /// <summary>Fiyat bilgisi alınamadı (fiyat elle girilir).</summary>
    [ObservableProperty] private bool _fiyatHatasi;

    /// <summary>
    /// Cari fiyat yanıtını uygular: KDV, maliyet ve paket birimleri her zaman alınır;
    /// fiyat ve iskonto yalnız <paramref name="fiyatiYaz"/> ise (yeni eklenen satır) yazılır.
    /// </summary>
    public void FiyatBilgisiUygula(StokFiyat fiyat, bool fiyatiYaz)
    {
        KdvOrani = fiyat.KdvOrani;
        BirimMaliyet = fiyat.BirimMaliyet;
        Birim2Ad = fiyat.Birim2Ad;
        Birim2Carpan = Math.Abs(fiyat.Birim2Carpan);
        Birim3Ad = fiyat.Birim3Ad;
        Birim3Carpan = Math.Abs(fiyat.Birim3Carpan);
        FiyatHatasi = false;
        foreach (var ad in BilgiAlanlari) OnPropertyChanged(ad);
        if (fiyatiYaz && fiyat.FiyatBulundu && fiyat.BirimFiyat > 0m)
            FiyatYaz(fiyat.BirimFiyat, fiyat.IskontoOranlari, rozet: false);
        else
            foreach (var ad in HesapAlanlari) OnPropertyChanged(ad);
    }

    // ---- Paket / koli birimleri --------------------------------------------------------------

    public string Birim2Etiket => BirimEtiketi(Birim2Ad, Birim2Carpan);
    public string Birim3Etiket => BirimEtiketi(Birim3Ad, Birim3Carpan);

    /// <summary>Miktar bu birimden çevrilebilir (çarpanı 1'den büyük ikinci birim var).</summary>
    public bool Birim2CevirGoster => !BosSatir && Birim2Carpan > 1m;
    public bool Birim3CevirGoster => !BosSatir && Birim3Carpan > 1m;
    public bool Birim2CipGoster => Birim2CevirGoster;
    public bool Birim3CipGoster => Birim3CevirGoster;

    private static string BirimEtiketi(string? ad, decimal carpan) => carpan > 1m
        ? $"{(string.IsNullOrWhiteSpace(ad) ? "Paket" : ad!.Trim())} ×{TrBicim.Miktar(carpan)}"
        : string.Empty;

    /// <summary>
    /// Yazılan miktarı paket/koli sayısı sayıp ana birime çevirir (3 koli × 12 → 36); miktar boşsa
    /// bir paket yazılır.
    /// </summary>
    public void BirimCarp(decimal carpan)
    {
        if (BosSatir || carpan <= 0m) return;
        var miktar = Miktar > 0m ? Miktar : 1m;
        MiktarText = MiktarMetni(miktar * carpan);
    }

    // ---- KDV ayırma --------------------------------------------------------------------------

    public bool KdvAyirCipGoster => !BosSatir && BirimFiyat > 0m && KdvOrani > 0m;

    /// <summary>Yazılan fiyatı KDV dahil sayar ve KDV hariç fiyata çevirir.</summary>
    public void KdvAyir()
    {
        if (!KdvAyirCipGoster) return;
        var haric = Math.Round(BirimFiyat / (1m + KdvOrani / 100m), 4, MidpointRounding.AwayFromZero);
        BirimFiyatText = FiyatMetni(haric);
    }

    // ---- Maliyet / kâr -----------------------------------------------------------------------

    public bool MaliyetBilinir => BirimMaliyet > 0m;
    public decimal ToplamMaliyet => TeklifOlusturViewModel.Para2(Miktar * BirimMaliyet);
    public string BirimMaliyetText => MaliyetBilinir ? TeklifOlusturViewModel.Tl(BirimMaliyet) : "—";
    public string ToplamMaliyetText => MaliyetBilinir ? TeklifOlusturViewModel.Tl(ToplamMaliyet) : "—";

    /// <summary>Satırın maliyet tutarı (maliyet bilinmiyorsa boş).</summary>
    public string MaliyetTutarText => MaliyetBilinir ? TeklifOlusturViewModel.Tl(ToplamMaliyet) : string.Empty;

    /// <summary>İskontolu birim fiyat maliyetin altında (fiyat kırmızı gösterilir).</summary>
    public bool MaliyetAltinda => MaliyetBilinir && BirimFiyat > 0m && NetBirim < BirimMaliyet;

    public bool KarVar => MaliyetBilinir && Net >= ToplamMaliyet;

    /// <summary>"Kâr ₺120,00 (%12)" / "Zarar ₺30,00 (%-3)"; maliyet ya da fiyat yoksa "—".</summary>
    public string KarZararOzet
    {
        get
        {
            if (!MaliyetBilinir || BirimFiyat <= 0m || ToplamMaliyet <= 0m) return "—";
            var fark = Net - ToplamMaliyet;
            var oran = Math.Round(fark / ToplamMaliyet * 100m, 1, MidpointRounding.AwayFromZero);
            return $"{(fark >= 0m ? "Kâr" : "Zarar")} {TeklifOlusturViewModel.Tl(Math.Abs(fark))} (%{oran.ToString("0.#", Tr)})";
        }
    }

    // ---- Fiyat listeleri ---------------------------------------------------------------------

    public void ListeleriAyarla(IReadOnlyList<StokFiyatListe> listeler)
    {
        _listeler = listeler ?? Array.Empty<StokFiyatListe>();
        OnPropertyChanged(nameof(SecilebilirListeler));
        OnPropertyChanged(nameof(ListeSeciciGoster));
        OnPropertyChanged(nameof(EslesmeMetni));
        OnPropertyChanged(nameof(EslesmeGoster));
    }

    public IReadOnlyList<StokFiyatListe> SecilebilirListeler => StokFiyatListe.Secilebilir(_listeler);

    public bool ListeSeciciGoster => !BosSatir && SecilebilirListeler.Count > 0;

    /// <summary>
    /// Fiyatın eşleştiği liste adı; listelerde yoksa "Liste dışı", fiyat yoksa "Liste seç";
    /// stokun listesi hiç yoksa boş.
    /// </summary>
    public string EslesmeMetni
    {
        get
        {
            if (BosSatir || _listeler.Count == 0) return string.Empty;
            if (BirimFiyat <= 0m) return "Liste seç";
            return StokFiyatListe.Eslesen(_listeler, BirimFiyat)?.GosterimAdi ?? "Liste dışı";
        }
    }

    public bool EslesmeGoster => EslesmeMetni.Length > 0;

    /// <summary>Listenin brüt fiyatını ve iskontolarını satıra yazar.</summary>
    public void ListeFiyatUygula(StokFiyatListe liste)
    {
        if (BosSatir || liste is null) return;
        FiyatYaz(liste.BrutFiyat, liste.IskontoOranlari, rozet: true);
    }

    // ---- Önceki fiyatlar ---------------------------------------------------------------------

    public BulkObservableCollection<OncekiFiyatDto> OncekiFiyatlar { get; } = new();

    /// <summary>Koleksiyon bu özelliği bildirmez; <see cref="OncekiFiyatlariAyarla"/> elle bildirir.</summary>
    public bool OncekiFiyatVar => OncekiFiyatlar.Count > 0;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(OncekiFiyatDurumVar))]
    private string _oncekiFiyatDurum = string.Empty;

    public bool OncekiFiyatDurumVar => !string.IsNullOrEmpty(OncekiFiyatDurum);

    /// <summary>İstek bir kez yapılır; hata ya da iptalde temizlenir ki yeniden denensin.</summary>
    public bool OncekiFiyatIstendi { get; set; }

    public void OncekiFiyatlariAyarla(IReadOnlyList<OncekiFiyatDto> liste)
    {
        OncekiFiyatlar.ReplaceAll(liste);
        OncekiFiyatDurum = liste.Count == 0 ? "Bu cariye son 6 ayda bu stoktan çıkış yok." : string.Empty;
        OnPropertyChanged(nameof(OncekiFiyatlar));
        OnPropertyChanged(nameof(OncekiFiyatVar));
    }

    /// <summary>
    /// Önceki faturadaki fiyatı uygular; kademe listesi boşsa (eski kayıt) tek yüzde iskonto kullanılır.
    /// </summary>
    public void OncekiFiyatUygula(decimal birimFiyat, decimal iskontoYuzde, IEnumerable<decimal>? oranlar)
    {
        if (BosSatir) return;
        var kademeler = (oranlar ?? Array.Empty<decimal>()).Where(o => o > 0m).ToList();
        if (kademeler.Count == 0 && iskontoYuzde > 0m) kademeler.Add(iskontoYuzde);
        FiyatYaz(birimFiyat, kademeler, rozet: true);
    }

    // ---- Görünüm durumu ----------------------------------------------------------------------

    /// <summary>Satırın alt paneli (liste seçici, birim çipleri, önceki fiyatlar) açık.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(AltAksiyonGoster))]
    private bool _acik;

    public bool AltAksiyonGoster => Acik && !BosSatir;

    /// <summary>Liste ya da önceki fiyat uygulandı; elle düzenlemede söner.</summary>
    [ObservableProperty] private bool _uygulandiRozeti;

    // ---- Yazma / kopya / taslak --------------------------------------------------------------

    /// <summary>Fiyatı ve kademeleri yazar: ilk üç kademe kutulara, kalanı ek iskontoya.</summary>
    private void FiyatYaz(decimal birimFiyat, IEnumerable<decimal>? oranlar, bool rozet)
    {
        var kademeler = (oranlar ?? Array.Empty<decimal>()).ToList();
        _programYaziyor = true;
        try
        {
            _ekIskontolar = kademeler.Skip(3).ToList();
            BirimFiyatText = FiyatMetni(birimFiyat);
            Iskonto1Text = OranMetni(kademeler.ElementAtOrDefault(0));
            Iskonto2Text = OranMetni(kademeler.ElementAtOrDefault(1));
            Iskonto3Text = OranMetni(kademeler.ElementAtOrDefault(2));
        }
        finally
        {
            _programYaziyor = false;
        }
        OnPropertyChanged(nameof(EkIskontoVar));
        OnPropertyChanged(nameof(EkIskontoGosterimi));
        GirdiDegisti(fiyatAlani: false);
        UygulandiRozeti = rozet;
    }

    /// <summary>Metinleri (kullanıcının yazdığı gibi) ve ek kademeleri birlikte yazar.</summary>
    public void MetinleriYaz(string miktar, string birimFiyat, IReadOnlyList<string> iskontolar)
    {
        _programYaziyor = true;
        try
        {
            _ekIskontolar = iskontolar.Skip(3).Select(TeklifOlusturViewModel.TeklifParse).ToList();
            MiktarText = miktar ?? string.Empty;
            BirimFiyatText = birimFiyat ?? string.Empty;
            Iskonto1Text = iskontolar.ElementAtOrDefault(0) ?? string.Empty;
            Iskonto2Text = iskontolar.ElementAtOrDefault(1) ?? string.Empty;
            Iskonto3Text = iskontolar.ElementAtOrDefault(2) ?? string.Empty;
        }
        finally
        {
            _programYaziyor = false;
        }
        OnPropertyChanged(nameof(EkIskontoVar));
        OnPropertyChanged(nameof(EkIskontoGosterimi));
    }

    /// <summary>Düzenlenen teklifin satırından girdi üretir (fiyat bilgisi sonra yüklenir).</summary>
    public static TeklifSatirGirdi TeklifSatirindan(TeklifSatir s, Stok stok)
    {
        var girdi = new TeklifSatirGirdi(stok, s.Miktar) { SatirNo = s.SatirNo, Aciklama = s.Aciklama };
        girdi.KdvOrani = s.KdvOrani;
        girdi.FiyatYaz(s.BirimFiyat, new[] { s.Iskonto1Oran, s.Iskonto2Oran, s.Iskonto3Oran, s.Iskonto4Oran }, rozet: false);
        return girdi;
    }

    /// <summary>Aynı stok ve girdilerle yeni (numarasız) satır.</summary>
    public TeklifSatirGirdi Kopya()
    {
        var kopya = new TeklifSatirGirdi(Stok) { Aciklama = Aciklama };
        kopya.KdvOrani = KdvOrani;
        kopya.BirimMaliyet = BirimMaliyet;
        kopya.Birim2Ad = Birim2Ad;
        kopya.Birim2Carpan = Birim2Carpan;
        kopya.Birim3Ad = Birim3Ad;
        kopya.Birim3Carpan = Birim3Carpan;
        kopya._listeler = _listeler;
        kopya.MetinleriYaz(MiktarText, BirimFiyatText, IskontoMetinleri());
        return kopya;
    }

    /// <summary>Kutulardaki üç metin ve ek kademeler (taslak için).</summary>
    private IReadOnlyList<string> IskontoMetinleri()
    {
        var metinler = new List<string> { Iskonto1Text, Iskonto2Text, Iskonto3Text };
        metinler.AddRange(_ekIskontolar.Select(TeklifOlusturViewModel.OranTextGiris));
        return metinler;
    }

    public TeklifTaslakSatiri TaslakSatiri() =>
        new(Stok, MiktarText, BirimFiyatText, IskontoMetinleri(), Aciklama);

    public static TeklifSatirGirdi TaslaktanOlustur(TeklifTaslakSatiri t)
    {
        var girdi = new TeklifSatirGirdi(t.Stok) { Aciklama = t.Aciklama };
        girdi.MetinleriYaz(t.MiktarText, t.BirimFiyatText, t.IskontoTextleri ?? Array.Empty<string>());
        return girdi;
    }

    /// <summary>Teklif isteğinin satırı: fiyat 6, kademeler 5 ondalığa yuvarlanır.</summary>
    public TeklifYeniSatir IstekSatiri() => new(
        StokKod,
        Miktar,
        Math.Round(BirimFiyat, 6, MidpointRounding.AwayFromZero),
        IskontoOranlari.Select(o => Math.Round(o, 5, MidpointRounding.AwayFromZero)).ToList(),
        string.IsNullOrWhiteSpace(Aciklama) ? null : Aciklama.Trim(),
        SatirNo);

    // ---- Metin biçimleri ---------------------------------------------------------------------

    /// <summary>Binlik ayırıcısız ("1234,5") — <see cref="TeklifOlusturViewModel.TeklifParse"/> geri okur.</summary>
    public static string MiktarMetni(decimal miktar) => miktar.ToString("0.###", Tr);

    public static string FiyatMetni(decimal fiyat) => fiyat.ToString("0.00##", Tr);

    /// <summary>Sıfır iskonto kutuyu boş bırakır.</summary>
    private static string OranMetni(decimal oran) => oran > 0m ? TeklifOlusturViewModel.OranTextGiris(oran) : string.Empty;
}
