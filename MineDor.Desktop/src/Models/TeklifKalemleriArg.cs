namespace MineDor.Desktop.Models;

/// <summary>
/// Teklif Kalemleri ekranına: teklif anahtarı (seri + sıra), isteğe bağlı
/// vurgulanacak satır numarası, PDF'in otomatik oluşturulup oluşturulmayacağı
/// ve henüz kaydedilmemiş ödeme şekli metni.
/// </summary>
public sealed record TeklifKalemleriArg(
    string Seri,
    int Sira,
    int? VurguSatirNo = null,
    bool PdfOtomatik = false,
    string? OdemeSekli = null);
