namespace MineDor.Core.Models;

/// Yarim kalan (henuz kaydedilmemis) fiyat teklifi: ekrandan cikilinca saklanir, geri gelinince
/// yuklenir. Secili cari, sorumluluk merkezi, odeme sekli, evrak notu ve satirlar girildigi gibi.
public sealed record TeklifTaslak(
    PosCariArama? Cari,
    string? SrmrkKodu,
    string? OdemeSekli,
    string? EvrakNotu,
    IReadOnlyList<TeklifTaslakSatiri> Satirlar);

/// Taslaktaki bir satir. Stok null ise bos (henuz stok secilmemis) satirdir; miktar, fiyat ve
/// iskonto kutulari kullanicinin yazdigi metin olarak tutulur.
public sealed record TeklifTaslakSatiri(
    Stok? Stok,
    string MiktarText,
    string BirimFiyatText,
    IReadOnlyList<string> IskontoTextleri,
    string? Aciklama);
