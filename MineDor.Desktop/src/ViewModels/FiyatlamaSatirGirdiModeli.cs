using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Bicim;
using MineDor.Core.Fiyatlama;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Fiyatlandırma kağıdının bir kalemi. Üç değer katmanı taşır: özgün (Mikro'daki ilk fiyat,
/// <c>Orij*</c>), taban (Mikro'da şu an yazılı olan, <c>Taban*</c>) ve ekrandaki güncel değer.
/// Güncel değer tabandan farklıysa kalem Mikro'ya yazılmamıştır; özgünden farklıysa
/// değişiklikler panelinde görünür.
/// </summary>
public sealed class FiyatlamaSatirGirdi : ObservableObject, ISatirGirdi
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Fiyat ve oran karşılaştırmalarında kuruşun yarısı kadar tolerans.</summary>
    private const decimal Tolerans = 0.005m;

    /// <summary>Dolap setine dahil lavabonun sembolik birim fiyatı.</summary>
    private const decimal LavaboFiyati = 0.10m;

    private decimal _birimFiyat;
    private decimal _isk1;
    private decimal _isk2;
    private decimal _isk3;
    private bool _acik;
    private bool _uygulandiRozeti;
    private bool _duzenlenebilir;
    private bool _teklifAdayiVar;
    private FiyatlamaOtomatikKaynak? _otomatik;
    private bool _agizBasiFiyatli;
    private TeklifBagi? _bekleyenTeklif;
    private IReadOnlyList<StokFiyatListe>? _listeler;
    private IReadOnlyList<OncekiFiyatDto> _oncekiFiyatListe = Array.Empty<OncekiFiyatDto>();
    private int _oncekiFiyatSayisi;

    public FiyatlamaSatirGirdi(FiyatlamaSatirDto dto)
    {
        SthGuid = dto.SthGuid ?? string.Empty;
        SatirNo = dto.SatirNo;
        StokKod = dto.StokKodu ?? string.Empty;
        StokIsim = dto.StokIsim ?? string.Empty;
        Birim = dto.BirimAdi ?? string.Empty;
        Miktar = dto.Miktar;
        KdvOrani = dto.KdvOrani;
        TevkifatOrani = dto.TevkifatOrani;
        Faturalandi = dto.Faturalandi;
        BirimMaliyet = dto.BirimMaliyet;
        Siparisten = dto.Siparisten;
        TeklifSeri = dto.TeklifSeri;
        TeklifSira = dto.TeklifSira;
        DegistirenAdiHam = dto.DegistirenAdi;
        DegistirenZaman = dto.DegistirenZaman;
        MikroDegistirenAdi = dto.MikroDegistirenAdi;

        TabanBirimFiyat = dto.BirimFiyat;
        TabanIsk1 = dto.Isk1Yuzde;
        TabanIsk2 = dto.Isk2Yuzde;
        TabanIsk3 = dto.Isk3Yuzde;

        // The original-value fields are null when the server did not send them; then the values
        // stored in Mikro count as the original ones.
        OrijBirimFiyat = dto.OrijBirimFiyat ?? dto.BirimFiyat;
        OrijIsk1 = dto.OrijIsk1Yuzde ?? dto.Isk1Yuzde;
        OrijIsk2 = dto.OrijIsk2Yuzde ?? dto.Isk2Yuzde;
        OrijIsk3 = dto.OrijIsk3Yuzde ?? dto.Isk3Yuzde;
        OrijMiktar = dto.OrijMiktar ?? dto.Miktar;

        _birimFiyat = dto.BirimFiyat;
        _isk1 = dto.Isk1Yuzde;
        _isk2 = dto.Isk2Yuzde;
        _isk3 = dto.Isk3Yuzde;
    }

    /// <summary>Fiyat, iskonto ya da teklif bağı değişince ateşlenir (toplamlar yeniden hesaplanır).</summary>
    public event EventHandler? Degisti;

    /// <summary>Kullanıcı satıra kendisi dokunduğunda (hücre düzenleme, satır eylemi) ateşlenir.</summary>
    public event EventHandler? KullaniciDokundu;

    // ---- Kimlik ve sabit veriler -----------------------------------------------------

    public string SthGuid { get; }
    public int SatirNo { get; }
    public string StokKod { get; }
    public string StokIsim { get; }
    public string Birim { get; }
    public decimal Miktar { get; }
    public decimal KdvOrani { get; }

    /// <summary>KDV'nin tevkif edilen yüzdesi (ör. 50 = 5/10).</summary>
    public decimal TevkifatOrani { get; }

    /// <summary>Kalem başka bir faturaya bağlanmış; kağıdın tamamı kilitlenir.</summary>
    public bool Faturalandi { get; }

    public decimal BirimMaliyet { get; }

    /// <summary>Kalem bir siparişten (dolayısıyla teklifinden) geldi.</summary>
    public bool Siparisten { get; }

    public string? TeklifSeri { get; }
    public int? TeklifSira { get; }
    private string? DegistirenAdiHam { get; }
    public string? DegistirenZaman { get; }
    public string? MikroDegistirenAdi { get; }

    public decimal TabanBirimFiyat { get; }
    public decimal TabanIsk1 { get; }
    public decimal TabanIsk2 { get; }
    public decimal TabanIsk3 { get; }

    public decimal OrijBirimFiyat { get; }
    public decimal OrijIsk1 { get; }
    public decimal OrijIsk2 { get; }
    public decimal OrijIsk3 { get; }
    public decimal OrijMiktar { get; }

    // ---- Düzenlenen değerler ---------------------------------------------------------

    public decimal BirimFiyat => _birimFiyat;
    public decimal Isk1 => _isk1;
    public decimal Isk2 => _isk2;
    public decimal Isk3 => _isk3;

    /// <summary>Birim fiyat kutusu: tr-TR, en az iki ondalık; yazılan metin kalemi elle değiştirir.</summary>
    public string BirimFiyatText
    {
        get => FiyatMetni(BirimFiyat);
        set
        {
            // An unreadable entry leaves the price as it was; the box shows the old value again.
            if (TutarGirdi.Ayristir(value) is not { } fiyat || fiyat < 0m)
            {
                OnPropertyChanged();
                return;
            }
            ElleYaz(fiyat, Isk1, Isk2, Isk3);
        }
    }

    public string Iskonto1Text
    {
        get => OranMetni(Isk1);
        set => ElleYaz(BirimFiyat, OranOku(value), Isk2, Isk3);
    }

    public string Iskonto2Text
    {
        get => OranMetni(Isk2);
        set => ElleYaz(BirimFiyat, Isk1, OranOku(value), Isk3);
    }

    public string Iskonto3Text
    {
        get => OranMetni(Isk3);
        set => ElleYaz(BirimFiyat, Isk1, Isk2, OranOku(value));
    }

    /// <summary>İkinci iskonto kutusu birinci ya da kendisi doluyken görünür.</summary>
    public bool Iskonto2Goster => Isk1 > 0m || Isk2 > 0m;

    /// <summary>Üçüncü iskonto kutusu ikinci ya da kendisi doluyken görünür.</summary>
    public bool Iskonto3Goster => Isk2 > 0m || Isk3 > 0m;

    /// <summary>Kademe özgün değerden farklı (kutu vurgulanır).</summary>
    public bool Isk1Yeni => Farkli(Isk1, OrijIsk1);
    public bool Isk2Yeni => Farkli(Isk2, OrijIsk2);
    public bool Isk3Yeni => Farkli(Isk3, OrijIsk3);

    /// <summary>İskonto kolonlarının hizası için kademenin ondalık hane sayısı.</summary>
    public int Isk1Ondalik => Ondalik(Isk1);
    public int Isk2Ondalik => Ondalik(Isk2);
    public int Isk3Ondalik => Ondalik(Isk3);

    // ---- Hesap -----------------------------------------------------------------------

    /// <summary>İskontoların birlikte bıraktığı oran; %10 + %5 → 0,9 × 0,95.</summary>
    private decimal IskontoCarpani => (1m - Isk1 / 100m) * (1m - Isk2 / 100m) * (1m - Isk3 / 100m);

    /// <summary>İskontolu birim fiyat.</summary>
    public decimal NetBirim => BirimFiyat * IskontoCarpani;

    /// <summary>İskontosuz satır tutarı (miktar × birim fiyat), kuruşa yuvarlı.</summary>
    public decimal Tutar => Para2(Miktar * BirimFiyat);

    /// <summary>İskontolu satır tutarı (KDV hariç).</summary>
    public decimal Net => Para2(Miktar * BirimFiyat * IskontoCarpani);

    public decimal IskontoTutar => Tutar - Net;
    public decimal KdvTutar => Para2(Net * KdvOrani / 100m);
    public decimal SatirToplam => Net + KdvTutar;
    public decimal TevkifatTutar => Para2(KdvTutar * TevkifatOrani / 100m);

    /// <summary>Kalemin özgün değerlerle (Mikro'daki ilk hâliyle) satır toplamı.</summary>
    public decimal OrjSatirToplam
    {
        get
        {
            var carpan = (1m - OrijIsk1 / 100m) * (1m - OrijIsk2 / 100m) * (1m - OrijIsk3 / 100m);
            var net = Para2(OrijMiktar * OrijBirimFiyat * carpan);
            return net + Para2(net * KdvOrani / 100m);
        }
    }

    /// <summary>Onayda gönderilecek birim fiyat (6 ondalık) ve kademeler.</summary>
    public decimal GonderilecekBirimFiyat => Math.Round(BirimFiyat, 6, MidpointRounding.AwayFromZero);
    public decimal GonderilecekIsk1 => Math.Round(Isk1, 5, MidpointRounding.AwayFromZero);
    public decimal GonderilecekIsk2 => Math.Round(Isk2, 5, MidpointRounding.AwayFromZero);
    public decimal GonderilecekIsk3 => Math.Round(Isk3, 5, MidpointRounding.AwayFromZero);

    public string NetText => Tl(Net);
    public string IskontoTutarText => Tl(IskontoTutar);
    public string SatirToplamText => Tl(SatirToplam);
    public string KdvOraniText => "%" + KdvOrani.ToString("0.##", Tr);
    public string MiktarText => $"{TrBicim.Miktar(Miktar)} {Birim}".Trim();

    // ---- Değişiklik durumu -----------------------------------------------------------

    public bool FiyatDegismis => Farkli(BirimFiyat, OrijBirimFiyat);
    public bool IskontoDegismis => Farkli(Isk1, OrijIsk1) || Farkli(Isk2, OrijIsk2) || Farkli(Isk3, OrijIsk3);
    public bool MiktarDegismis => Miktar != OrijMiktar;

    /// <summary>Kalem Mikro'daki özgün hâlinden farklı (yazılmış ya da yazılmamış).</summary>
    public bool Degismis => FiyatDegismis || IskontoDegismis || MiktarDegismis;

    /// <summary>Değişiklikler panelinde gösterilir.</summary>
    public bool DegisiklikGoster => Degismis;

    /// <summary>Ekrandaki değer Mikro'da yazılı olandan farklı — henüz yazılmadı.</summary>
    public bool TabandanFarkli =>
        Farkli(BirimFiyat, TabanBirimFiyat) || Farkli(Isk1, TabanIsk1) || Farkli(Isk2, TabanIsk2) || Farkli(Isk3, TabanIsk3);

    public bool FiyatSifir => BirimFiyat <= 0m;

    /// <summary>Kenardaki değişiklik şeridi: turuncu yazılmadı, yeşil yazıldı.</summary>
    public bool SeritGoster => Degismis || TabandanFarkli;

    public string SeritIpucu => TabandanFarkli
        ? "Değişti — Mikro'ya henüz yazılmadı"
        : "Değişti — Mikro'ya yazıldı";

    public string EskiFiyatText => Tl(OrijBirimFiyat);
    public string YeniFiyatText => Tl(BirimFiyat);
    public bool EskiFiyatGoster => FiyatDegismis;

    public string EskiIskZinciriText => ZincirMetni(OrijIsk1, OrijIsk2, OrijIsk3);
    public string YeniIskZinciriText => ZincirMetni(Isk1, Isk2, Isk3);
    public bool EskiIskZinciriGoster => IskontoDegismis;

    public string EskiMiktarText => $"{TrBicim.Miktar(OrijMiktar)} {Birim}".Trim();
    public bool EskiMiktarGoster => MiktarDegismis;

    /// <summary>Değişikliği yapan: uygulamadan yapan kullanıcı, yoksa Mikro'da düzenleyen.</summary>
    public string DegistirenAdi =>
        !string.IsNullOrWhiteSpace(DegistirenAdiHam) ? DegistirenAdiHam!.Trim()
        : MikroDegistirenAdi?.Trim() ?? string.Empty;

    /// <summary>Değişiklik uygulama dışında, Mikro'da yapıldı.</summary>
    public bool DegistirenMikrodan =>
        string.IsNullOrWhiteSpace(DegistirenAdiHam) && !string.IsNullOrWhiteSpace(MikroDegistirenAdi);

    public string DegistirenIpucu
    {
        get
        {
            if (DegistirenAdi.Length == 0) return string.Empty;
            var zaman = string.IsNullOrWhiteSpace(DegistirenZaman) ? string.Empty : " · " + DegistirenZaman!.Trim();
            return DegistirenMikrodan
                ? $"Mikro'da değiştiren: {DegistirenAdi}{zaman}"
                : $"Değiştiren: {DegistirenAdi}{zaman}";
        }
    }

    // ---- Otomatik / elle ---------------------------------------------------------------

    /// <summary>Kalemi son değiştiren otomatik kural; elle değişiklikte null.</summary>
    public FiyatlamaOtomatikKaynak? Otomatik
    {
        get => _otomatik;
        set
        {
            if (_otomatik == value) return;
            _otomatik = value;
            Bildir(degisti: true);
        }
    }

    /// <summary>Kalemin değeri bir otomatik kuraldan geliyor.</summary>
    public bool OtomatikDegisti => Otomatik is not null;

    /// <summary>Kullanıcı kaleme dokundu; otomatik kurallar bu kalemi artık değiştirmez.</summary>
    public bool ElleDuzenlendi { get; private set; }

    public void ElleDuzenlendiIsaretle()
    {
        ElleDuzenlendi = true;
        Otomatik = null;
    }

    /// <summary>Kollektör ağız başı fiyatıyla fiyatlandı; toplu iskonto bu kaleme yazmaz.</summary>
    public bool AgizBasiFiyatli => _agizBasiFiyatli;

    // ---- Görünüm durumu ----------------------------------------------------------------

    public bool Acik
    {
        get => _acik;
        set
        {
            if (_acik == value) return;
            _acik = value;
            Bildir(degisti: false);
        }
    }

    public bool UygulandiRozeti
    {
        get => _uygulandiRozeti;
        set
        {
            if (_uygulandiRozeti == value) return;
            _uygulandiRozeti = value;
            Bildir(degisti: false);
        }
    }

    /// <summary>Kağıdın kilidi görünüm modelinden satıra yansıtılır.</summary>
    public bool Duzenlenebilir
    {
        get => _duzenlenebilir;
        set
        {
            if (_duzenlenebilir == value) return;
            _duzenlenebilir = value;
            Bildir(degisti: false);
        }
    }

    public bool SaltOkunur => !Duzenlenebilir;

    /// <summary>"KDV ayır" yalnız düzenlenebilir, fiyatlı ve KDV'li kalemde.</summary>
    public bool KdvAyirGoster => Duzenlenebilir && BirimFiyat > 0m && KdvOrani > 0m;

    public string StokIsimIpucu => string.IsNullOrWhiteSpace(StokKod) ? StokIsim : $"{StokKod} · {StokIsim}";

    // ---- Maliyet -----------------------------------------------------------------------

    public bool MaliyetBilinir => BirimMaliyet > 0m;
    public bool MaliyetNotuGoster => MaliyetBilinir && BirimFiyat > 0m;
    public bool KarVar => MaliyetBilinir && NetBirim > BirimMaliyet;
    public bool YuksekKar => KarUyarisi.Yuksek(BirimFiyat, NetBirim, BirimMaliyet);

    public string MaliyetNotuText => MaliyetBilinir
        ? $"Maliyet {Tl(BirimMaliyet)} · {(KarVar ? "kâr" : "zarar")} %{Math.Abs(KarUyarisi.KarYuzde(NetBirim, BirimMaliyet)).ToString("0", Tr)}"
        : string.Empty;

    public string BirimMaliyetText => MaliyetBilinir ? Tl(BirimMaliyet) : "—";
    public string ToplamMaliyetText => MaliyetBilinir ? Tl(Para2(Miktar * BirimMaliyet)) : "—";
    public string KarZararEtiket => KarVar ? "Kâr" : "Zarar";
    public string KarZararText => MaliyetBilinir ? Tl(Math.Abs(Net - Para2(Miktar * BirimMaliyet))) : "—";

    // ---- Fiyat listeleri ---------------------------------------------------------------

    /// <summary>Stokun fiyat listeleri gelince satıra yazılır.</summary>
    public void ListeleriGuncelle(IReadOnlyList<StokFiyatListe> listeler)
    {
        _listeler = listeler;
        Bildir(degisti: false);
    }

    public IReadOnlyList<StokFiyatListe> SecilebilirListeler =>
        _listeler is null ? Array.Empty<StokFiyatListe>() : StokFiyatListe.Secilebilir(_listeler);

    public bool ListeSeciciGoster => Duzenlenebilir && SecilebilirListeler.Count > 0;

    /// <summary>Birim fiyata kuruşu kuruşuna uyan listenin adı; listeler gelmediyse boş.</summary>
    public string ListeAdiText => _listeler is null
        ? string.Empty
        : StokFiyatListe.Eslesen(_listeler, BirimFiyat)?.GosterimAdi ?? "Liste dışı fiyat";

    public string EskiListeAdiText => _listeler is null
        ? string.Empty
        : StokFiyatListe.Eslesen(_listeler, OrijBirimFiyat)?.GosterimAdi ?? string.Empty;

    public bool EskiListeAdiGoster => FiyatDegismis && EskiListeAdiText.Length > 0;

    // ---- Önceki fiyatlar ---------------------------------------------------------------

    public int OncekiFiyatSayisi
    {
        get => _oncekiFiyatSayisi;
        set
        {
            if (_oncekiFiyatSayisi == value) return;
            _oncekiFiyatSayisi = value;
            Bildir(degisti: false);
        }
    }

    /// <summary>Carinin bu stoka son fiyatları, yeniden eskiye.</summary>
    public IReadOnlyList<OncekiFiyatDto> OncekiFiyatListe
    {
        get => _oncekiFiyatListe;
        set
        {
            _oncekiFiyatListe = value ?? Array.Empty<OncekiFiyatDto>();
            Bildir(degisti: false);
        }
    }

    public bool OncekiFiyatVar => OncekiFiyatListe.Count > 0;
    public bool OncekiFiyatNoktaGoster => OncekiFiyatVar;

    public IReadOnlyList<OncekiFiyatGorunum> OncekiFiyatSatirlari =>
        OncekiFiyatListe.Select(o => new OncekiFiyatGorunum(o,
            _listeler is null ? string.Empty : StokFiyatListe.Eslesen(_listeler, o.BirimFiyat)?.GosterimAdi ?? string.Empty))
            .ToList();

    /// <summary>Güncel net birim fiyatın carinin son net fiyatına göre durumu.</summary>
    public OncekiFiyatKiyas OncekiFiyatKiyasi
    {
        get
        {
            if (OncekiFiyatListe.Count == 0) return OncekiFiyatKiyas.Yok;
            var son = OncekiFiyatListe[0].NetBirimFiyat;
            var fark = NetBirim - son;
            return Math.Abs(fark) < Tolerans ? OncekiFiyatKiyas.Ayni
                : fark > 0m ? OncekiFiyatKiyas.Yuksek
                : OncekiFiyatKiyas.Dusuk;
        }
    }

    public string OncekiFiyatIsaret => OncekiFiyatKiyasi switch
    {
        OncekiFiyatKiyas.Ayni => "=",
        OncekiFiyatKiyas.Yuksek => "▲",
        OncekiFiyatKiyas.Dusuk => "▼",
        _ => string.Empty,
    };

    public string OncekiFiyatIpucu => OncekiFiyatListe.Count == 0
        ? "Bu cariye bu stokla kesilmiş önceki fiyat yok"
        : $"Son fiyat {OncekiFiyatListe[0].NetBirimFiyatText} net ({OncekiFiyatListe[0].TarihGosterim}) · {OncekiFiyatListe.Count} kayıt";

    // ---- Teklif ------------------------------------------------------------------------

    /// <summary>Kaleme bağlanacak teklif satırı (sipariş GUID'i ve teklif numarası).</summary>
    public sealed record TeklifBagi(string SipGuid, string? Seri, int Sira)
    {
        public string No => string.IsNullOrWhiteSpace(Seri) ? Sira.ToString(CultureInfo.InvariantCulture) : $"{Seri!.Trim()}-{Sira}";
    }

    /// <summary>Seçilip kağıt onaylanınca yazılacak teklif bağı.</summary>
    public TeklifBagi? BekleyenTeklif => _bekleyenTeklif;

    public bool TeklifBaglamaBekliyor => _bekleyenTeklif is not null;

    /// <summary>Kalemin teklifi var: siparişten geldi, teklif numarası taşıyor ya da bağ bekliyor.</summary>
    private bool TeklifVar => Siparisten || TeklifSira is not null || TeklifBaglamaBekliyor;

    /// <summary>Teklifsiz kalem — otomatik bağlantı/marka kuralları bu kalemlere yazar.</summary>
    public bool TeklifUyari => !TeklifVar;

    public bool TeklifBaglanabilir => Duzenlenebilir && !TeklifVar;

    public bool TeklifAdayiVar
    {
        get => _teklifAdayiVar;
        set
        {
            if (_teklifAdayiVar == value) return;
            _teklifAdayiVar = value;
            Bildir(degisti: false);
        }
    }

    public string TeklifNo => _bekleyenTeklif?.No
        ?? (TeklifSira is int sira
            ? (string.IsNullOrWhiteSpace(TeklifSeri) ? sira.ToString(CultureInfo.InvariantCulture) : $"{TeklifSeri!.Trim()}-{sira}")
            : string.Empty);

    public bool TeklifNoGoster => TeklifNo.Length > 0;

    public string TeklifNoIpucu => TeklifBaglamaBekliyor
        ? $"{TeklifNo} teklifine bağ bekliyor — kağıdı onaylayınca yazılır"
        : $"Teklif {TeklifNo}";

    /// <summary>Teklif yok ve bağlanamıyor: düz "teklif yok" yazısı.</summary>
    public bool TeklifYokDuzMetin => !TeklifNoGoster && !TeklifBaglanabilir;

    public string TeklifYokIpucu => TeklifAdayiVar
        ? "Bu kalem için açık teklif var — tıklayıp teklife bağlayın"
        : "Bu kalemin teklifi yok";

    /// <summary>Teklif bağını bekletir; karar varsa teklifin fiyatı ve kademeleri yazılır.</summary>
    public void TeklifBagiBekletUygula(TeklifBagi bagi, TeklifFiyatAktarimi.Karar? karar)
    {
        _bekleyenTeklif = bagi;
        if (karar is not null)
        {
            var k = karar.Kademeler;
            Yaz(karar.BirimFiyat, k.Count > 0 ? k[0] : 0m, k.Count > 1 ? k[1] : 0m, k.Count > 2 ? k[2] : 0m, null);
            return;
        }
        Bildir(degisti: true);
    }

    // ---- Satır eylemleri ---------------------------------------------------------------

    /// <summary>
    /// Önceki (ya da iade faturasındaki) fiyatı yazar: kademeler varsa ilk üçü, yoksa
    /// bileşik yüzde tek kademe olarak.
    /// </summary>
    public void OncekiFiyatUygula(decimal birimFiyat, decimal iskontoYuzde, IEnumerable<decimal>? oranlar)
    {
        var k = (oranlar ?? Array.Empty<decimal>()).Where(o => o > 0m).Take(3).ToList();
        if (k.Count == 0 && iskontoYuzde > 0m) k.Add(iskontoYuzde);
        Yaz(birimFiyat, k.Count > 0 ? k[0] : 0m, k.Count > 1 ? k[1] : 0m, k.Count > 2 ? k[2] : 0m, null);
        KullaniciDokundu?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Seçilen listenin brüt fiyatını yazar; iskontolar olduğu gibi kalır.</summary>
    public void ListeFiyatUygula(StokFiyatListe liste)
    {
        Yaz(liste.BrutFiyat, Isk1, Isk2, Isk3, null);
        KullaniciDokundu?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Birim fiyatı KDV dahil sayıp KDV'yi ayırır: fiyat ÷ (1 + KDV).</summary>
    public void KdvDahilYap()
    {
        if (KdvOrani <= 0m) return;
        Yaz(Math.Round(BirimFiyat / (1m + KdvOrani / 100m), 6, MidpointRounding.AwayFromZero), Isk1, Isk2, Isk3, null);
        KullaniciDokundu?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// İstenen KDV dahil satır toplamından birim fiyatı geri çözer. Miktar 0 ya da iskonto %100
    /// ise çözülemez ve false döner.
    /// </summary>
    public bool SatirToplamiUygula(decimal satirToplam)
    {
        var bolen = Miktar * IskontoCarpani * (1m + KdvOrani / 100m);
        if (bolen == 0m) return false;
        Yaz(Math.Round(satirToplam / bolen, 6, MidpointRounding.AwayFromZero), Isk1, Isk2, Isk3, null);
        KullaniciDokundu?.Invoke(this, EventArgs.Empty);
        return true;
    }

    /// <summary>Bağlantı şartı: listenin brüt fiyatı (kuruşa yuvarlı) ve şartın iskontoları.</summary>
    public void BaglantiUygula(decimal brutFiyat, decimal isk1, decimal isk2, decimal isk3, FiyatlamaOtomatikKaynak? kaynak = null)
        => Yaz(Para2(brutFiyat), isk1, isk2, isk3, kaynak);

    /// <summary>Marka hizalaması: iskonto zinciri ve varsa ortak listenin brüt fiyatı.</summary>
    public void MarkaIskontoYaz(decimal isk1, decimal isk2, decimal isk3, decimal? brutFiyat)
        => Yaz(brutFiyat is { } b ? Para2(b) : BirimFiyat, isk1, isk2, isk3, FiyatlamaOtomatikKaynak.MarkaIskonto);

    /// <summary>Dolap setine dahil lavabo: sembolik fiyat, iskontosuz.</summary>
    public void LavaboFiyatiYaz() => Yaz(LavaboFiyati, 0m, 0m, 0m, FiyatlamaOtomatikKaynak.Lavabo);

    /// <summary>Toplu iskonto: varsa listenin brüt fiyatı, varsa yeni kademeler.</summary>
    public void TopluIskontoYaz(decimal? brutFiyat, (decimal Isk1, decimal Isk2, decimal Isk3)? oranlar)
    {
        var fiyat = brutFiyat is { } b ? Para2(b) : BirimFiyat;
        if (oranlar is { } o) Yaz(fiyat, o.Isk1, o.Isk2, o.Isk3, null);
        else Yaz(fiyat, Isk1, Isk2, Isk3, null);
    }

    /// <summary>Kollektör ağız başı fiyatı: hesaplanan KDV hariç birim fiyat, iskontosuz.</summary>
    public void KollektorFiyatUygula(decimal birimFiyat, bool kdvDahil)
    {
        _agizBasiFiyatli = true;
        Yaz(birimFiyat, 0m, 0m, 0m, null);
    }

    /// <summary>Maliyet üstü fiyat: hesaplanan birim fiyat, iskontosuz.</summary>
    public void MaliyetUstuFiyatUygula(decimal birimFiyat) => Yaz(birimFiyat, 0m, 0m, 0m, null);

    /// <summary>Birim fiyat verilen brüt fiyatla (kuruşa yuvarlı) aynı mı.</summary>
    public bool BrutFiyatAyni(decimal brutFiyat) => !Farkli(BirimFiyat, Para2(brutFiyat));

    // ---- Geri alma -------------------------------------------------------------------------

    /// <summary>Satırın geri alınabilir durumu.</summary>
    public readonly record struct Anlik(
        decimal BirimFiyat,
        decimal Isk1,
        decimal Isk2,
        decimal Isk3,
        FiyatlamaOtomatikKaynak? Otomatik,
        bool AgizBasiFiyatli,
        TeklifBagi? BekleyenTeklif);

    public Anlik AnlikAl() => new(BirimFiyat, Isk1, Isk2, Isk3, Otomatik, AgizBasiFiyatli, BekleyenTeklif);

    public void AnlikGeriYukle(Anlik a)
    {
        _agizBasiFiyatli = a.AgizBasiFiyatli;
        _bekleyenTeklif = a.BekleyenTeklif;
        Yaz(a.BirimFiyat, a.Isk1, a.Isk2, a.Isk3, a.Otomatik);
    }

    // ---- İç yardımcılar --------------------------------------------------------------------

    /// <summary>Hücreden gelen değer: yazılır ve kullanıcı dokunuşu bildirilir.</summary>
    private void ElleYaz(decimal fiyat, decimal isk1, decimal isk2, decimal isk3)
    {
        if (!Duzenlenebilir)
        {
            // A locked sheet ignores the edit; the boxes show the stored values again.
            Bildir(degisti: false);
            return;
        }
        var degisecek = fiyat != BirimFiyat || isk1 != Isk1 || isk2 != Isk2 || isk3 != Isk3;
        Yaz(fiyat, isk1, isk2, isk3, null);
        if (degisecek) KullaniciDokundu?.Invoke(this, EventArgs.Empty);
    }

    private void Yaz(decimal fiyat, decimal isk1, decimal isk2, decimal isk3, FiyatlamaOtomatikKaynak? kaynak)
    {
        _birimFiyat = fiyat;
        _isk1 = Math.Clamp(isk1, 0m, 100m);
        _isk2 = Math.Clamp(isk2, 0m, 100m);
        _isk3 = Math.Clamp(isk3, 0m, 100m);
        _otomatik = kaynak;
        Bildir(degisti: true);
    }

    /// <summary>
    /// Türetilen özellikler çok olduğu için hepsi birden bildirilir; toplamları etkileyen
    /// değişikliklerde kapsayıcıya da haber verilir.
    /// </summary>
    private void Bildir(bool degisti)
    {
        OnPropertyChanged(string.Empty);
        if (degisti) Degisti?.Invoke(this, EventArgs.Empty);
    }

    private static bool Farkli(decimal a, decimal b) => Math.Abs(a - b) >= Tolerans;

    private static decimal Para2(decimal v) => TeklifOlusturViewModel.Para2(v);

    private static string Tl(decimal v) => FiyatlandirmaViewModel.Tl(v);

    private static string FiyatMetni(decimal v) => v.ToString("#,##0.00####", Tr);

    private static string OranMetni(decimal v) => v == 0m ? string.Empty : FiyatlamaKurallari.TrToText(v);

    private static decimal OranOku(string? metin) => TeklifOlusturViewModel.TeklifParse(metin ?? string.Empty);

    private static string ZincirMetni(decimal i1, decimal i2, decimal i3)
    {
        var k = new[] { i1, i2, i3 }.Where(o => o > 0m).Select(FiyatlamaKurallari.TrToText).ToList();
        return k.Count == 0 ? "iskontosuz" : "%" + string.Join("+", k);
    }

    private static int Ondalik(decimal v)
    {
        var metin = v.ToString("0.####", CultureInfo.InvariantCulture);
        var nokta = metin.IndexOf('.');
        return nokta < 0 ? 0 : metin.Length - nokta - 1;
    }
}
