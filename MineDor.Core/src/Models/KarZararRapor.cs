using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>TelnoLia Kâr/Zarar raporunun MSSQL (GO3 satış) portu özeti.</summary>
public sealed record KarZararRapor(
    string Baslangic,
    string Bitis,
    decimal ToplamNetSatis,
    decimal ToplamNetMaliyet,
    decimal ToplamNetKar,
    decimal ToplamNetKarYuzde,
    int ToplamHareketSayisi,
    decimal MaliyetsizSatisTutar,
    int MaliyetsizSatisHareketSayisi,
    decimal MaliyetsizSatisVarsayilanKarYuzde,
    int BeyazKagitHaricFaturaSayisi,
    int BeyazKagitHaricGunSayisi,
    IReadOnlyList<KarZararSatir> Satirlar)
{
    /// <summary>Beyaz kâğıt notu görünür mü — fatura ve gün sayısı ikisi de
    /// sıfırdan büyükse; değilse not hiç yazılmaz (sahte "0 fatura" notu yok).</summary>
    public bool BeyazKagitNotuGorunur =>
        BeyazKagitHaricFaturaSayisi > 0 && BeyazKagitHaricGunSayisi > 0;

    /// <summary>Not görünürse metni, değilse boş.</summary>
    public string BeyazKagitNotu => BeyazKagitNotuGorunur
        ? $"{BeyazKagitHaricFaturaSayisi} fatura hesap dışı (son {BeyazKagitHaricGunSayisi} gün · sisteme gönderilmemiş)"
        : string.Empty;
}
