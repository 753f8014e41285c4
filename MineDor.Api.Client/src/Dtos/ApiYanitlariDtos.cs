using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// VKN/TCKN sorgu yanıtı. Geçerlilik + mevcut cari listesi bilgilerini taşır.
/// </summary>
/// <param name="Vkn">Sorgulanan VKN/TCKN değeri.</param>
/// <param name="GecerliMi">Format geçerliliği sonucu (10 → LorrelinTicari, 11 → Personel taraması).</param>
/// <param name="Tip">"LorrelinTicari" veya "Personel"; geçersiz formatta null.</param>
/// <param name="MevcutCariler">Şube kapsamındaki mevcut aktif cari hesap listesi (boş olabilir).</param>
public sealed record VknSorguDto(
    [property: JsonPropertyName("vkn")] string? Vkn,
    [property: JsonPropertyName("gecerliMi")] bool? GecerliMi,
    [property: JsonPropertyName("tip")] string? Tip,
    [property: JsonPropertyName("mevcutCariler")] List<VknMevcutCariDto>? MevcutCariler);

/// <summary>VKN sorgu yanıtındaki tekil mevcut cari kaydı.</summary>
/// <param name="Kapsamimda">true ise başvurunun mevcut kapsamında; false → Kapsam Dışı Filtresi koy.</param>
public sealed record VknMevcutCariDto(
    [property: JsonPropertyName("cariKod")]       string? CariKod,
    [property: JsonPropertyName("unvan")]         string? Unvan,
    [property: JsonPropertyName("temsilciKodu")]  string? TemsilciKodu,
    [property: JsonPropertyName("grupKodu")]      string? GrupKodu,
    [property: JsonPropertyName("vdaireAdi")]     string? VdaireAdi,
    [property: JsonPropertyName("vdaireKodu")]    string? VdaireKodu,
    [property: JsonPropertyName("il")]            string? Il,
    [property: JsonPropertyName("ilce")]          string? Ilce,
    [property: JsonPropertyName("adres")]         string? Adres,
    [property: JsonPropertyName("postaKodu")]     string? PostaKodu,
    [property: JsonPropertyName("efaturaAlias")]  string? EfaturaAlias,
    [property: JsonPropertyName("eirsaliyeAlias")] string? EirsaliyeAlias,
    [property: JsonPropertyName("kapsamimda")]    bool? Kapsamimda)
{
    /// <summary>Yardımcı: yalnız <see cref="Kapsamimda"/> false olduğunda kapsam dışı sayılır.</summary>
    public bool KapsamdaMi => Kapsamimda != false;
}

/// <summary>e-Fatura/e-Arşiv/e-İrsaliye mükellef sorgu yanıtı.</summary>
/// <param name="EFatura">VKN e-Fatura mükellefi mi?</param>
/// <param name="EArsiv">VKN e-Arşiv mükellefi mi? (Ticari + Kamu)</param>
/// <param name="EIrsaliye">VKN e-İrsaliye mükellefi mi?</param>
/// <param name="EKamuKurumu">Yalnız Kamu tipi e-Arşiv mükellefi mi?</param>
/// <param name="EFaturaAliaslar">VKN'ye bağlı e-Fatura aliasları (boş liste olabilir).</param>
/// <param name="EIrsaliyeAliaslar">VKN'ye bağlı e-İrsaliye aliasları.</param>
public sealed record MukellefSorguDto(
    [property: JsonPropertyName("eFatura")]         bool? EFatura,
    [property: JsonPropertyName("eArsiv")]          bool? EArsiv,
    [property: JsonPropertyName("eIrsaliye")]       bool? EIrsaliye,
    [property: JsonPropertyName("eKamuKurumu")]     bool? EKamuKurumu,
    [property: JsonPropertyName("eFaturaAliaslar")] List<string>? EFaturaAliaslar,
    [property: JsonPropertyName("eIrsaliyeAliaslar")] List<string>? EIrsaliyeAliaslar)
{
    /// <summary>İlk e-Fatura alias (yoksa null) — varsayılan gönderim alias'ı.</summary>
    public string? VarsayilanEFaturaAlias => EFaturaAliaslar?.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a));

    /// <summary>İlk e-İrsaliye alias (yoksa null).</summary>
    public string? VarsayilanEIrsaliyeAlias => EIrsaliyeAliaslar?.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a));
}

/// <summary>İl listesi yanıtı — onay/red dialoglarında il adı/kodu lookup'ı için.</summary>
public sealed record IllerYanitDto(
    [property: JsonPropertyName("acmaAcik")] bool? AcmaAcik,
    [property: JsonPropertyName("iller")] List<IlDto>? Iller);
