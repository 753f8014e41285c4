namespace MineDor.Core.Models;

/// <summary>
/// Bir firmadaki çek/senetlerin tahsil ve ödeme tarafındaki özeti, sorunlu ve ciro riski taşıyan kalemler ile firma hataları.
/// </summary>
public sealed record PatronCekSenet(
    string Firma,
    bool Konsolide,
    PatronCekSenetYonu Tahsil,
    PatronCekSenetYonu Odeme,
    PatronTutarAdet Sorunlu,
    PatronTutarAdet CiroRiski,
    int GecikmisPencereGun,
    IReadOnlyList<PatronFirmaHatasi> FirmaHatalari,
    PatronGrupIci? GrupIciElenen = null);
