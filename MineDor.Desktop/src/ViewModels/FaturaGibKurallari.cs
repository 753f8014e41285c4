using MineDor.Api.Client.Dtos;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// İade faturasının GİB gönderim kapısı: iade edilen fatura girilmeden gönderim başlamaz.
/// Kuyrukta sırada bekleyen belge yine de sıradan çıkarılabilir.
/// </summary>
public static class FaturaGibIadeReferansi
{
    public static bool Engelli(bool iadeReferansEksik, bool kuyrukModu, string? kuyrukDurum) =>
        iadeReferansEksik && !(kuyrukModu && kuyrukDurum == FaturaKuyrukDurumu.Sirada);
}

/// <summary>
/// Ekrandaki fiyatlar Mikro'ya yazılmadan GİB gönderimi başlamaz; kuyrukta sırada bekleyen
/// belge yine de sıradan çıkarılabilir.
/// </summary>
public static class FaturaGibYazilmamisDegisiklik
{
    /// <summary>Yazım sürüyor ya da Mikro'ya yazılmış belgede yazılmamış değişiklik var.</summary>
    public static bool Bekliyor(bool mikroyaYazildi, bool yazilacakDegisiklikVar, bool kaydediliyor) =>
        kaydediliyor || (mikroyaYazildi && yazilacakDegisiklikVar);

    public static bool Engelli(bool bekliyor, bool kuyrukModu, string? kuyrukDurum) =>
        bekliyor && !(kuyrukModu && kuyrukDurum == FaturaKuyrukDurumu.Sirada);
}

/// <summary>
/// Numara kayması onayı: serideki önceki belge GİB'e gitmeden bu belge gönderilecekse
/// operatörün kaymayı onaylaması gerekir.
/// </summary>
public static class FaturaGibNumaraOnayi
{
    public static bool Goster(FaturaGibDurumDto? durum, bool gonderiliyor, bool kuyrukKapandi) =>
        durum is { NumaraOnayGerekli: true } && !gonderiliyor && !kuyrukKapandi;

    public static string OnayMetni(FaturaGibDurumDto? durum) =>
        durum is { OncekiSira: { } onceki }
            ? $"{durum.Seri}-{onceki} beklenmesin, kaymayı onayla"
            : "Numara kaymasını onayla";

    /// <summary>Onay gerekmiyorsa null.</summary>
    public static string? Cumle(FaturaGibDurumDto? durum)
    {
        if (durum is not { NumaraOnayGerekli: true }) return null;
        var onceki = durum.OncekiSira is { } o ? $"{durum.Seri}-{o}" : "serideki önceki belge";
        return $"{onceki} henüz GİB'e gönderilmedi; {durum.Seri}-{durum.Sira} numarası onunla "
            + "sıralı gitmeyecek. Kaymayı onaylarsanız bu fatura beklemeden gönderim sırasına alınır. "
            + "GÖNDERİM GERİ ALINAMAZ.";
    }
}
