namespace MineDor.Api.Client.Dtos;

public static partial class FiyatlamaDurumFiltresiExt
{
    // Sunucu sabitleri.
    public const string KovaBekleyen = "FIYAT_BEKLIYOR";
    /// <summary>
    /// Both archive tabs share this bucket, so the client splits it again with Kapsar.
    /// </summary>
    public const string KovaArsiv = "GONDERILDI";

    // Seçimde olan her sekmenin gerektirdiği kovayı tekilleştirip
    // (Onaylandı+Resmileşti → ikisi de GONDERILDI, tek istek) verir.
    public static IReadOnlyList<string> Kovalar(IEnumerable<FiyatlamaDurumFiltresi> sekmeler) =>
        sekmeler.Select(SunucuDegeri).Distinct(StringComparer.Ordinal).ToList();

    // Sekme değerinden sunucu filtre değeri.
    public static string SunucuDegeri(this FiyatlamaDurumFiltresi f) =>
        f == FiyatlamaDurumFiltresi.Bekleyen ? KovaBekleyen : KovaArsiv;

    /// <summary>
    /// Any value other than the two archive tabs falls through to "Bekleyen", matching how
    /// SunucuDegeri sends it to the pending bucket.
    /// </summary>
    public static string Etiket(this FiyatlamaDurumFiltresi f) => f switch
    {
        FiyatlamaDurumFiltresi.Onaylandi => "Onaylandı",
        FiyatlamaDurumFiltresi.Resmilesti => "Resmileşti",
        _ => "Bekleyen",
    };

    // "Bekleyen" (sunucu FIYAT_BEKLIYOR kovası) hâlâ işlenebilir olan beyaz kağıtları verir;
    // diğer ikisi sunucuda GONDERILDI kovasını dolduran "arşiv" sekmeleridir.
    public static bool ArsivMi(this FiyatlamaDurumFiltresi f) => f != FiyatlamaDurumFiltresi.Bekleyen;

    /// <summary>
    /// True for Onaylandi and Resmilesti together, since both map to GONDERILDI.
    /// </summary>
    public static bool AyniKovaMi(this FiyatlamaDurumFiltresi a, FiyatlamaDurumFiltresi b) =>
        a.SunucuDegeri() == b.SunucuDegeri();

    // Onaylandı = durum "GONDERILDI" VE sistemeGonderildi false.
    public static bool AcikOnayliMi(FiyatlamaListeDto dto) => dto.Durum == KovaArsiv && !dto.SistemeGonderildi;

    // Bir dto'nun hangi sekmeye düştüğü; kova sınırı (AcikOnayliMi) yukarıda.
    public static bool Kapsar(this FiyatlamaDurumFiltresi f, FiyatlamaListeDto dto) => f switch
    {
        FiyatlamaDurumFiltresi.Onaylandi => AcikOnayliMi(dto),
        FiyatlamaDurumFiltresi.Resmilesti => !AcikOnayliMi(dto),
        _ => true, // Bekleyen = sunucu FIYAT_BEKLIYOR kovasının tamamı
    };

    // Sadece "Resmileşti" seçiliyken tarih-gün başlıkları gösterilir.
    public static bool GunGruplamaliMi(this FiyatlamaDurumFiltresi f) => f == FiyatlamaDurumFiltresi.Resmilesti;

    // Seçim boş değilse ve yalnız Resmileşti içeriyorsa gruplanır.
    public static bool GunGruplamaliMi(IReadOnlyCollection<FiyatlamaDurumFiltresi> secim)
        => secim.Count > 0 && secim.All(GunGruplamaliMi);

    // Boş mesajları seçime göre.
    public static string BosMesaj(this FiyatlamaDurumFiltresi f) => f switch
    {
        FiyatlamaDurumFiltresi.Onaylandi => "Onaylanmış (henüz resmileşmemiş) beyaz kağıt yok.",
        FiyatlamaDurumFiltresi.Resmilesti => "Resmileşmiş fatura yok.",
        _ => "Fiyat bekleyen fatura yok.",
    };

    /// <summary>
    /// Only a single-tab selection gets its specific message; an empty or multi-tab selection gets
    /// the generic one.
    /// </summary>
    public static string BosMesaj(IReadOnlyCollection<FiyatlamaDurumFiltresi> secim)
        => secim.Count == 1 ? BosMesaj(secim.First()) : "Seçili sekmelerde beyaz kağıt yok.";

    // Seçili sekmeler sekme sırasıyla (Bekleyen, Onaylandı, Resmileşti); seçim kümesi sırasızdır.
    public static IReadOnlyList<FiyatlamaDurumFiltresi> SirayaKoy(IEnumerable<FiyatlamaDurumFiltresi> secim)
        => secim.Distinct().OrderBy(f => f).ToList();

    // Bileşik sekme etiketi (ör. "Bekleyen + Onaylandı").
    public static string Etiket(IReadOnlyCollection<FiyatlamaDurumFiltresi> secim)
        => string.Join(" + ", SirayaKoy(secim).Select(f => f.Etiket()));

    /// <summary>
    /// Opening tab set: the pending bucket plus approved-but-not-yet-official items, which costs
    /// two server requests.
    /// </summary>
    public static readonly IReadOnlyList<FiyatlamaDurumFiltresi> VarsayilanSekmeler =
        [FiyatlamaDurumFiltresi.Bekleyen, FiyatlamaDurumFiltresi.Onaylandi];
}
