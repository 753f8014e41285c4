namespace MineDor.Core.Models;

/// <summary>
/// POS ödeme işlemleri listesinin tek noktalı sayfa yanıtı: toplam kayıt + sayfa bilgisi + sayfa dilimi.
/// </summary>
public sealed record PosOdemeListesi(
    int ToplamSayi,
    int Sayfa,
    int SayfaBoyut,
    IReadOnlyList<PosOdemeOzet> Kayitlar);

/// <summary>
/// POS ödeme işlemi durum kodları.
/// </summary>
public static class PosDurum
{
    /// <summary>POS işlemi kaydedildi, gateway'e henüz gönderilmedi.</summary>
    public const string Hazirlandi = "HAZIRLANDI";
    /// <summary>3D Secure sayfasına gönderildi; müşterinin onayı bekleniyor.</summary>
    public const string Bekliyor3D = "BEKLIYOR_3D";
    /// <summary>İstek gateway'e gönderildi.</summary>
    public const string Istendi = "ISTENDI";
    /// <summary>İşlem başarılı.</summary>
    public const string Basarili = "BASARILI";
    /// <summary>Banka/gateway hata döndürdü.</summary>
    public const string Hata = "HATA";
    /// <summary>Kart sahibi/banka reddetti.</summary>
    public const string Reddedildi = "REDDEDILDI";
    /// <summary>İşlem iptal edildi.</summary>
    public const string Iptal = "IPTAL";
    /// <summary>Başarılı işlemin iadesi.</summary>
    public const string Iade = "IADE";
    /// <summary>Süre doldu.</summary>
    public const string Timeout = "TIMEOUT";

    /// <summary>Ham durum kodunu Türkçe etikete çevirir; bilinmiyorsa kodu geri verir.</summary>
    public static string Etiket(string durum) => durum switch
    {
        Hazirlandi => "Hazırlandı",
        Bekliyor3D => "3D Bekleniyor",
        Istendi => "İstendi",
        Basarili => "Başarılı",
        Hata => "Hata",
        Reddedildi => "Reddedildi",
        Iptal => "İptal",
        Iade => "İade",
        Timeout => "Zaman aşımı",
        _ => durum
    };
}

/// <summary>
/// Altyapı (protokol) sabitleri. Her POS banka şablonu bunlardan birine bağlanır; aynı altyapıdaki
/// bankalar yalnız endpoint ve kimlikle farklılaşır.
/// </summary>
public static class PosAltyapi
{
    /// <summary>Birden çok bankanın ortak kullandığı NestPay altyapısı.</summary>
    public const string NestPay = "NESTPAY";
    /// <summary>QNB Finansbank sanal POS.</summary>
    public const string QnbVPos = "QNB_VPOS";
    /// <summary>VakıfBank sanal POS.</summary>
    public const string VakifVPos = "VAKIF_VPOS";
    /// <summary>Ziraat Bankası POS.</summary>
    public const string ZiraatPos = "ZIRAAT_POS";
    /// <summary>Akbank sanal POS.</summary>
    public const string AkbankPos = "AKBANK_POS";
    /// <summary>Kuveyt Türk sanal POS.</summary>
    public const string KuveytVPos = "KUVEYT_VPOS";

    /// <summary>Desteklenen tüm altyapılar.</summary>
    public static readonly IReadOnlyList<string> Tumu = [NestPay, QnbVPos, VakifVPos, ZiraatPos, AkbankPos, KuveytVPos];
}

/// <summary>
/// Sanal POS sağlayan bir bankanın hazır şablonu: banka kodu, okunabilir adı, altyapısı
/// (PosAltyapi sabitlerinden) ve önceden doldurulan test/üretim gateway URL'leri.
/// </summary>
/// <param name="Kod">Bankanın dahili kodu.</param>
/// <param name="Ad">Listede ve formlarda gösterilen okunabilir banka adı.</param>
/// <param name="Altyapi">PosAltyapi sabitlerinden bankanın gateway altyapısı.</param>
/// <param name="TestGateway">Şablon yüklendiğinde önceden doldurulan test gateway URL'i.</param>
/// <param name="ProdGateway">Şablon yüklendiğinde önceden doldurulan üretim gateway URL'i.</param>
/// <param name="Not">Opsiyonel, bankaya özel kurulum notu.</param>
public sealed record PosBankaSablonu(
    string Kod,
    string Ad,
    string Altyapi,
    string TestGateway,
    string ProdGateway,
    string? Not = null);

/// <summary>Desteklenen bankaların hazır POS şablonları ve yardımcıları.</summary>
public static class PosBankaSablonlari
{
    /// <summary>Akbank altyapısında parola alanına yazılan yer tutucu değer.</summary>
    public const string AkbankParolaYerTutucu = "AKBANK_V2_KULLANILMAZ";

    /// <summary>
    /// Shared test endpoint for every NestPay bank; the Tumu entries repeat this literal instead of
    /// referencing it, so changing it here does not change any template's TestGateway.
    /// </summary>
    private const string NestPayTest = "https://entegrasyon.asseco-see.com.tr/fim/api";

    /// <summary>Şablonların sırasıyla banka kodları.</summary>
    public static IReadOnlyList<string> Kodlar => Tumu.Select(s => s.Kod).ToList();

    /// <summary>Banka koduna göre bir şablon bulur (büyük/küçük harfe duyarsız, trim). Bilinmiyorsa null.</summary>
    public static PosBankaSablonu? Bul(string? kod)
        => string.IsNullOrWhiteSpace(kod) ? null : Tumu.FirstOrDefault(s => string.Equals(s.Kod, kod.Trim(), StringComparison.OrdinalIgnoreCase));

    /// <summary>Bankanın okunur adını döndürür; bilinmiyorsa kodun kendisi döner.</summary>
    public static string? Ad(string? kod) => Bul(kod)?.Ad ?? kod;

    /// <summary>Bankaya özel şablon notu (varsa); bilinmiyorsa null.</summary>
    public static string? Not(string? kod) => Bul(kod)?.Not;

    /// <summary>Test (<paramref name="testModu"/>=true) ya da üretim gateway URL'ini döndürür.</summary>
    public static string GatewayUrl(PosBankaSablonu sablon, bool testModu)
        => testModu ? sablon.TestGateway : sablon.ProdGateway;

    /// <summary>
    /// Şablon yüklenirken parola alanına yazılacak değeri döndürür. Akbank altyapısında yer tutucu döner;
    /// diğer altyapılarda mevcut değer yer tutucuysa boş string, değilse mevcut değer döner.
    /// </summary>
    /// <param name="altyapi">PosAltyapi sabitlerinden seçilen altyapı.</param>
    /// <param name="mevcut">Formda şu an girili parola değeri.</param>
    public static string? SablonParolasi(string altyapi, string? mevcut)
        => altyapi == PosAltyapi.AkbankPos
            ? AkbankParolaYerTutucu
            : (mevcut == AkbankParolaYerTutucu ? string.Empty : mevcut);

    /// <summary>
    /// Altyapı değiştiğinde parola alanının yeni değerini döndürür. Akbank altyapısında dolu mevcut değer korunur,
    /// boşsa yer tutucu döner; diğer altyapılarda <see cref="SablonParolasi"/> kuralı uygulanır.
    /// </summary>
    public static string? AltyapiParolasi(string yeni, string? mevcut)
    {
        // Switching to Akbank keeps a non-blank existing value (a real password or the
        // placeholder) and fills only a blank field with the placeholder, unlike SablonParolasi,
        // which always overwrites with the placeholder on template load.
        if (yeni == PosAltyapi.AkbankPos)
        {
            // Whitespace-only input counts as blank here, so "  " becomes the placeholder rather
            // than being kept.
            return string.IsNullOrWhiteSpace(mevcut) ? AkbankParolaYerTutucu : mevcut;
        }

        // Any other target clears the Akbank placeholder to an empty string so it is not carried
        // over as a real password; a null current value stays null, and any other value passes
        // through unchanged.
        return SablonParolasi(yeni, mevcut);
    }

    /// <summary>Desteklenen tüm bankaların şablonları.</summary>
    public static IReadOnlyList<PosBankaSablonu> Tumu { get; } =
    [
        new("AKBANK",    "Akbank",                                    "AKBANK_POS",
            TestGateway: "https://virtualpospaymentgatewaypre.akbank.com/securepay",
            ProdGateway: "https://virtualpospaymentgateway.akbank.com/securepay"),
        new("ISBANK",    "Türkiye İş Bankası",                       "NESTPAY",
            TestGateway: "https://entegrasyon.asseco-see.com.tr/fim/api",
            ProdGateway: "https://spos.isbank.com.tr/fim/api"),
        new("QNB",       "QNB Finansbank",                              "QNB_VPOS",
            TestGateway: "https://vpostest.qnb.com.tr/Gateway/3DHost.aspx",
            ProdGateway: "https://vpos.qnb.com.tr/Gateway/3DHost.aspx"),
        new("VAKIF",     "VakıfBank",                                  "VAKIF_VPOS",
            TestGateway: "https://onlineodemetest.vakifbank.com.tr:4443/VposService/v3/Vposreq.aspx",
            ProdGateway: "https://onlineodeme.vakifbank.com.tr:4443/VposService/v3/Vposreq.aspx"),
        new("ZIRAAT",    "Ziraat Bankası",                           "NESTPAY",
            TestGateway: "https://entegrasyon.asseco-see.com.tr/fim/api",
            ProdGateway: "https://sanalpos2.ziraatbank.com.tr/fim/api"),
        new("HALKBANK",  "Halkbank",                                  "NESTPAY",
            TestGateway: "https://entegrasyon.asseco-see.com.tr/fim/api",
            ProdGateway: "https://sanalpos.halkbank.com.tr/fim/api"),
        new("TEB",       "Türk Ekonomi Bankası",                       "NESTPAY",
            TestGateway: "https://entegrasyon.asseco-see.com.tr/fim/api",
            ProdGateway: "https://sanalpos.teb.com.tr/fim/api"),
        new("SEKERBANK", "Şekerbank",                                "NESTPAY",
            TestGateway: "https://entegrasyon.asseco-see.com.tr/fim/api",
            ProdGateway: "https://sanalpos.sekerbank.com.tr/fim/api"),
        new("KUVEYT",    "Kuveyt Türk",                                 "KUVEYT_VPOS",
            TestGateway: "https://boatest.kuveytturk.com.tr/boa.virtualpos.services/Home",
            ProdGateway: "https://sanalpos.kuveytturk.com.tr/ServiceGateWay/Home",
            Not: "Kuveyt Türk kimlikleri bu alanlara girilir: ClientId = Mağaza No (MerchantId), StoreKey = Müşteri No (CustomerId), API Kullanıcı Adı = banka panelindeki API rolü kullanıcısı (en çok 10 karakter), API Parolası = onun şifresi. Banka, yalnız panelde tanımlı IP'lerden istek kabul eder: sunucunun çıkış IP'sini Kuveyt Türk'e tanımlatın."),
    ];
}
