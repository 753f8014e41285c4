using System;
using System.Linq;
using MineDor.Core.Util;

namespace MineDor.Core.Models;

/// <summary>
/// Belge hareketleri taşınırken seçilebilecek hedef cari: kod, ünvan ve muhasebe kodu.
/// </summary>
public sealed record BelgeCariHedef(string Kod, string Unvan, string MuhKod)
{
    /// <summary>
    /// Seçim listesi için etiket. Ünvan boşsa yalnız kod, aksi hâlde
    /// <c>"Kod — Ünvan"</c>.
    /// </summary>
    public string Etiket => string.IsNullOrWhiteSpace(Unvan) ? Kod : $"{Kod} — {Unvan}";
}

/// <summary>
/// Belge tarafında gösterilen cari kartı: kod, ünvan, bulunduysa cari kaydı,
/// bakiyesi ve cari detayından çıkarılan bağlantı notu satırları.
/// </summary>
public sealed record BelgeCariKart(string Kod, string Unvan, Cari? Cari)
{
    /// <summary>Seçim listesi için etiket —"Kod — Ünvan".</summary>
    public string Etiket => string.IsNullOrWhiteSpace(Unvan) ? Kod : $"{Kod} — {Unvan}";

    /// <summary>Etiketin kendisi.</summary>
    public override string ToString() => Etiket;

    /// <summary>Cari kaydı bulunduysa bakiye gösterilebilir.</summary>
    public bool BakiyeVar => Cari is not null;

    /// <summary>Renk için — OlumluRenk/OlumsuzRenk/NotrRenk.</summary>
    public BakiyeDurumu BakiyeDurumu => Cari?.BakiyeDurumu ?? BakiyeDurumu.Sifir;

    /// <summary>"Borçlu" / "Alacaklı" / "Sıfır".</summary>
    public string BakiyeEtiketi => Cari?.BakiyeDurumuLabel ?? string.Empty;

    /// <summary>"12.345,67 ₺". Cari kaydı yoksa boş.</summary>
    public string BakiyeMetni => Cari?.FormatlanmisBakiye ?? string.Empty;

    /// <summary>Cari detayında dolu satır kalıyor mu.</summary>
    public bool BaglantiVar => _notSatirlari.Length != 0;

    /// <summary>
    /// The limit of 3 must match BaglantiKisaltildi and BaglantiKuyrukEtiketi, or the summary and
    /// the tail label will disagree.
    /// </summary>
    public string BaglantiOzeti => BaglantiNotu.Ozet(_notSatirlari, 3);
    public bool BaglantiKisaltildi => _notSatirlari.Length > 3;
    /// <summary>
    /// Only meaningful when BaglantiKisaltildi is true. For example, 5 lines give "+2 satır", but 2
    /// lines would give "+-1 satır".
    /// </summary>
    public string BaglantiKuyrukEtiketi => $"+{_notSatirlari.Length - 3} satır";

    /// <summary>Tam içerik — yalnız kısaltıldıysa dolu.</summary>
    public string? BaglantiIpucu => BaglantiKisaltildi ? BaglantiNotu.Normalize(Cari?.CariDetay).Trim() : null;

    /// <summary>
    /// Computed once from Cari when the record is built. A `with` copy that changes Cari keeps the
    /// old lines, so build a new card instead.
    /// </summary>
    private readonly string[] _notSatirlari = BaglantiNotu.DoluSatirlar(Cari?.CariDetay);

    /// <summary>
    /// Kodu verilen listeden çöz. Ünvan verilmemişse bulunan kartın ünvanı kullanılır.
    /// </summary>
    public static BelgeCariKart Coz(string kod, string? unvan, System.Collections.Generic.IEnumerable<Cari> liste)
    {
        var k = kod.Trim();
        // A null list gives no card record. The stored code is trimmed and compared without regard
        // to case, and the first match wins when codes repeat.
        var c = liste?.FirstOrDefault(c => string.Equals(c.Kod.Trim(), k, StringComparison.OrdinalIgnoreCase));
        // The card keeps the trimmed input code, not the list's spelling. Unvan stays null when
        // neither a title is given nor a match is found.
        return new BelgeCariKart(k, !string.IsNullOrWhiteSpace(unvan) ? unvan.Trim() : c?.Unvan, c);
    }
}
