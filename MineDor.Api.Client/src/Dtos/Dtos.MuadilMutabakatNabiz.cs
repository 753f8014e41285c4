/*
 * Declares immutable JSON transfer records for the API client. Each record receives every property
 * through one public constructor, maps each property to a camelCase JSON name with
 * JsonPropertyName, and offers a Deconstruct method whose out parameters follow the constructor
 * order. NabizDto nests further Nabiz records and lists, and several of those are optional. None
 * of the records check their values, so what a caller or the serializer passes in is stored
 * unchanged.
 */
namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Record equality compares Uyeler by reference, so two instances holding equal but separate lists
/// are not equal. A with expression copies the list reference, so the copy and the original share
/// the same member items.
/// </summary>
public sealed record MuadilOneriDto
{
    /// <summary>
    /// KodSayisi and BirimTutarsiz are stored as given and are not checked against the size or
    /// contents of Uyeler. A caller can therefore build a record whose count disagrees with the
    /// list.
    /// </summary>
    public MuadilOneriDto(string Anahtar, string Baslik, int KodSayisi, bool BirimTutarsiz, string BirimOrnek, global::System.Collections.Generic.List<MuadilOneriUyeDto> Uyeler)
    {
        this.Anahtar = Anahtar;
        this.Baslik = Baslik;
        this.KodSayisi = KodSayisi;
        this.BirimTutarsiz = BirimTutarsiz;
        this.BirimOrnek = BirimOrnek;
        this.Uyeler = Uyeler;
    }

    [global::System.Text.Json.Serialization.JsonPropertyName("anahtar")]
    public string Anahtar { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("baslik")]
    public string Baslik { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("kodSayisi")]
    public int KodSayisi { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("birimTutarsiz")]
    public bool BirimTutarsiz { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("birimOrnek")]
    public string BirimOrnek { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("uyeler")]
    public global::System.Collections.Generic.List<MuadilOneriUyeDto> Uyeler { get; init; }

    /// <summary>
    /// Lets callers write var (anahtar, baslik, kodSayisi, birimTutarsiz, birimOrnek, uyeler) =
    /// dto. The out order must stay in step with the constructor, because positional deconstruction
    /// relies on it.
    /// </summary>
    public void Deconstruct(out string Anahtar, out string Baslik, out int KodSayisi, out bool BirimTutarsiz, out string BirimOrnek, out global::System.Collections.Generic.List<MuadilOneriUyeDto> Uyeler)
    {
        Anahtar = this.Anahtar;
        Baslik = this.Baslik;
        KodSayisi = this.KodSayisi;
        BirimTutarsiz = this.BirimTutarsiz;
        BirimOrnek = this.BirimOrnek;
        Uyeler = this.Uyeler;
    }
}

/// <summary>
/// Carries only a key, which serializes as a single "anahtar" property.
/// </summary>
public sealed record MuadilOneriRedDto
{
    public MuadilOneriRedDto(string Anahtar)
    {
        this.Anahtar = Anahtar;
    }

    [global::System.Text.Json.Serialization.JsonPropertyName("anahtar")]
    public string Anahtar { get; init; }

    public void Deconstruct(out string Anahtar)
    {
        Anahtar = this.Anahtar;
    }
}

public sealed record MutabakatCariDto
{
    public MutabakatCariDto(string Kod, string Unvan, long Bakiye)
    {
        this.Kod = Kod;
        this.Unvan = Unvan;
        this.Bakiye = Bakiye;
    }

    [global::System.Text.Json.Serialization.JsonPropertyName("kod")]
    public string Kod { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("unvan")]
    public string Unvan { get; init; }

    /// <summary>
    /// Bakiye is a 64-bit integer. A JSON number with a fractional part, such as 12.5, or a value
    /// beyond the long range fails to deserialize rather than being rounded or clipped.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("bakiye")]
    public long Bakiye { get; init; }

    public void Deconstruct(out string Kod, out string Unvan, out long Bakiye)
    {
        Kod = this.Kod;
        Unvan = this.Unvan;
        Bakiye = this.Bakiye;
    }
}

public sealed record NabizDto
{
    /// <summary>
    /// The last five parameters default to null, so callers may leave them out. Their properties
    /// are nullable, while the first six are declared non-nullable. Nothing here rejects a null for
    /// those first six.
    /// </summary>
    public NabizDto(NabizSimdiDto Simdi, NabizBugunDto Bugun, global::System.Collections.Generic.List<NabizSurumDto> Surumler, global::System.Collections.Generic.List<NabizEndpointDto> CokCagrilan, global::System.Collections.Generic.List<NabizEndpointDto> Yavas, global::System.Collections.Generic.List<NabizHataDto> Hatalar, global::System.Collections.Generic.List<NabizKullaniciCihazlariDto>? Cihazlar = default, global::System.Collections.Generic.List<NabizGunlukDto>? GunlukAktiflik = default, NabizEIrsaliyeDto? EIrsaliye = default, NabizIadeFiyatlamaDto? IadeFiyatlama = default, NabizApiCokmeDto? ApiCokme = default)
    {
        this.Simdi = Simdi;
        this.Bugun = Bugun;
        this.Surumler = Surumler;
        this.CokCagrilan = CokCagrilan;
        this.Yavas = Yavas;
        this.Hatalar = Hatalar;
        this.Cihazlar = Cihazlar;
        this.GunlukAktiflik = GunlukAktiflik;
        this.EIrsaliye = EIrsaliye;
        this.IadeFiyatlama = IadeFiyatlama;
        this.ApiCokme = ApiCokme;
    }

    [global::System.Text.Json.Serialization.JsonPropertyName("simdi")]
    public NabizSimdiDto Simdi { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("bugun")]
    public NabizBugunDto Bugun { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("surumler")]
    public global::System.Collections.Generic.List<NabizSurumDto> Surumler { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("cokCagrilan")]
    public global::System.Collections.Generic.List<NabizEndpointDto> CokCagrilan { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("yavas")]
    public global::System.Collections.Generic.List<NabizEndpointDto> Yavas { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("hatalar")]
    public global::System.Collections.Generic.List<NabizHataDto> Hatalar { get; init; }

    /// <summary>
    /// A null list and an empty list are distinct values here. Unless the serializer options ignore
    /// nulls, null serializes as "cihazlar": null, while an empty list serializes as [].
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("cihazlar")]
    public global::System.Collections.Generic.List<NabizKullaniciCihazlariDto>? Cihazlar { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("gunlukAktiflik")]
    public global::System.Collections.Generic.List<NabizGunlukDto>? GunlukAktiflik { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("eIrsaliye")]
    public NabizEIrsaliyeDto? EIrsaliye { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("iadeFiyatlama")]
    public NabizIadeFiyatlamaDto? IadeFiyatlama { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("apiCokme")]
    public NabizApiCokmeDto? ApiCokme { get; init; }

    /// <summary>
    /// Returns all eleven values in constructor order, the optional ones included. Positional
    /// deconstruction therefore needs eleven targets, and discards can fill the unneeded ones.
    /// </summary>
    public void Deconstruct(out NabizSimdiDto Simdi, out NabizBugunDto Bugun, out global::System.Collections.Generic.List<NabizSurumDto> Surumler, out global::System.Collections.Generic.List<NabizEndpointDto> CokCagrilan, out global::System.Collections.Generic.List<NabizEndpointDto> Yavas, out global::System.Collections.Generic.List<NabizHataDto> Hatalar, out global::System.Collections.Generic.List<NabizKullaniciCihazlariDto>? Cihazlar, out global::System.Collections.Generic.List<NabizGunlukDto>? GunlukAktiflik, out NabizEIrsaliyeDto? EIrsaliye, out NabizIadeFiyatlamaDto? IadeFiyatlama, out NabizApiCokmeDto? ApiCokme)
    {
        Simdi = this.Simdi;
        Bugun = this.Bugun;
        Surumler = this.Surumler;
        CokCagrilan = this.CokCagrilan;
        Yavas = this.Yavas;
        Hatalar = this.Hatalar;
        Cihazlar = this.Cihazlar;
        GunlukAktiflik = this.GunlukAktiflik;
        EIrsaliye = this.EIrsaliye;
        IadeFiyatlama = this.IadeFiyatlama;
        ApiCokme = this.ApiCokme;
    }
}
