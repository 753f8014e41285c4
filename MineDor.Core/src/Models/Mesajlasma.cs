/*
 * Immutable records that System.Text.Json binds to messaging payloads: conversations, their
 * participants, messages and a paged message list. Each JSON key is set through a
 * property-targeted attribute, so the C# names can differ from the wire names. A Konusma carries
 * KonusmaKatilimci entries, and a Mesaj links back to its conversation through KonusmaId. All
 * timestamps stay as strings, so any date parsing falls to the caller.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Core.Models;

/// <summary>
/// The "konusmaId" key here is the same key Mesaj uses for KonusmaId, and that shared key is how a
/// message is matched to its conversation.
/// </summary>
public sealed record Konusma(
    [property: JsonPropertyName("konusmaId")]            long Id,
    [property: JsonPropertyName("tip")]                  string Tip,
    [property: JsonPropertyName("ad")]                   string Ad,
    [property: JsonPropertyName("olusturanKullaniciId")] int OlusturanKullaniciId,
    [property: JsonPropertyName("olusturmaTarihi")]      string OlusturmaTarihi,
    [property: JsonPropertyName("sonMesajTarihi")]       string SonMesajTarihi,
    [property: JsonPropertyName("sonMesajOnizleme")]     string SonMesajOnizleme,
    [property: JsonPropertyName("sonMesajGonderenAd")]   string SonMesajGonderenAd,
    [property: JsonPropertyName("okunmamisSayisi")]      int OkunmamisSayisi,
    [property: JsonPropertyName("karsiTaraf")]           KonusmaKatilimci KarsiTaraf,
    [property: JsonPropertyName("uyeler")]               IReadOnlyList<KonusmaKatilimci> Uyeler);

/// <summary>
/// SonGorulme is the only nullable field on this record, so null input is allowed there.
/// </summary>
public sealed record KonusmaKatilimci(
    [property: JsonPropertyName("kullaniciId")]  int KullaniciId,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi,
    [property: JsonPropertyName("adSoyad")]      string AdSoyad,
    [property: JsonPropertyName("rol")]          string Rol,
    [property: JsonPropertyName("online")]       bool Online,
    [property: JsonPropertyName("sonGorulme")]   string? SonGorulme);

/// <summary>
/// CevapMesajId, when set, refers to another Mesaj's Id. Deletion is a boolean flag on the record.
/// </summary>
public sealed record Mesaj(
    [property: JsonPropertyName("mesajId")]            long Id,
    [property: JsonPropertyName("konusmaId")]          long KonusmaId,
    [property: JsonPropertyName("gonderenKullaniciId")] int GonderenKullaniciId,
    [property: JsonPropertyName("gonderenAdSoyad")]    string GonderenAdSoyad,
    [property: JsonPropertyName("tip")]                string Tip,
    [property: JsonPropertyName("icerik")]             string Icerik,
    [property: JsonPropertyName("ekUrl")]              string? EkUrl,
    [property: JsonPropertyName("ekMime")]             string? EkMime,
    [property: JsonPropertyName("ekBoyut")]            int? EkBoyut,
    [property: JsonPropertyName("cevapMesajId")]       long? CevapMesajId,
    [property: JsonPropertyName("olusturmaTarihi")]    string OlusturmaTarihi,
    [property: JsonPropertyName("duzenlemeTarihi")]    string? DuzenlemeTarihi,
    [property: JsonPropertyName("silindiMi")]          bool SilindiMi);

/// <summary>Sayfalı mesaj sonucu.</summary>
public sealed record MesajListesi(
    [property: JsonPropertyName("mesajlar")] IReadOnlyList<Mesaj> Mesajlar,
    [property: JsonPropertyName("dahaVarMi")] bool DahaVarMi);
