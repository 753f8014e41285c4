/*
 * Integration test for the pricing sheet rows: after a login as the plasiyer user, the detail body
 * is put on the pricing route, read back through the real API client, and each row is wrapped in
 * FiyatlamaSatirGirdi the way the view model does it. Typing a new price into one row must mark
 * that row, and only that row, as changed, with the old and new quantity and price texts and the
 * editor's name.
 */
using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client;
using MineDor.Desktop.ViewModels;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Fiyatlandırma kâğıdı. FiyatlandirmaViewModel kurulurken DispatcherQueue ister (Linux'ta yok):
/// kâğıt gerçek API istemcisiyle stand-in'den okunur, kalemler görünüm modelinin yaptığı gibi kurulur.
/// </summary>
public sealed class FiyatlamaTests() : YerelKlasorluTest("minedor-fiyatlama-"), IAsyncLifetime
{
    /// <summary>
    /// Built in InitializeAsync before the test runs and disposed in DisposeAsync.
    /// </summary>
    private ServiceProvider _sp = null!;

    public async Task InitializeAsync()
    {
        _sp = new ServiceCollection().ApiKabi().BuildServiceProvider();
        // The login runs before the test's API calls.
        await TestOrtami.GirisAsync(_sp, "plasiyer", "plasiyer123");
    }

    public async Task DisposeAsync() => await _sp.DisposeAsync();

    [Fact]
    public async Task Degisiklikler_miktari_ve_fiyati_degisen_kalemin_eskisini_yenisini_ve_degistireni_gosterir()
    {
        // Miktar Mikro'da 10'dan 12'ye değişmiş; diğer kalem olduğu gibi.
        await ApiSunucusu.KoyAsync("GET /irsaliyeler/fiyatlandirma/detay", new
        {
            baslik = new { seriSira = "A-7", durum = "FIYAT_BEKLIYOR" },
            satirlar = new object[]
            {
                new { sthGuid = "g1", satirNo = 1, stokKodu = "S1", stokIsim = "Lavabo 60", birimAdi = "AD",
                      miktar = 12m, orijMiktar = 10m, birimFiyat = 100m, kdvOrani = 20m,
                      degistirenAdi = "Ayşe", degistirenZaman = "07.03.2025 14:05" },
                new { sthGuid = "g2", satirNo = 2, stokKodu = "S2", stokIsim = "Batarya", birimAdi = "AD",
                      miktar = 1m, birimFiyat = 50m, kdvOrani = 20m },
            },
        });
        var detay = await _sp.GetRequiredService<ILorrelinApi>().GetFiyatlandirmaDetayAsync("A", 7, "120.01", "2025-03-07");
        var satirlar = new FiyatlamaSatirGirdiCollection();
        satirlar.ReplaceAll(detay.Satirlar.Select(d => new FiyatlamaSatirGirdi(d)).ToList());
        // Every row is made editable before the price text is typed, as in the view model.
        foreach (var s in satirlar) s.Duzenlenebilir = true;

        // Kullanıcı fiyatı satırın kutusuna yazar (iki yönlü bağ).
        var satir = satirlar[0];
        // Typing 95 against the original 100 changes the price, and the quantity already differs,
        // 10 → 12.
        satir.BirimFiyatText = "95";

        // Row 2 has no original quantity and no edit, so only row 1 shows changes.
        var degisen = Assert.Single(satirlar, s => s.DegisiklikGoster);
        Assert.Same(satir, degisen);
        Assert.True(satir.MiktarDegismis && satir.FiyatDegismis && !satir.IskontoDegismis);
        Assert.Equal(("10 AD", "12 AD"), (satir.EskiMiktarText, satir.MiktarText));
        Assert.Equal(("₺100,00", "₺95,00"), (satir.EskiFiyatText, satir.YeniFiyatText));
        Assert.Equal(("Ayşe", "Değiştiren: Ayşe · 07.03.2025 14:05"), (satir.DegistirenAdi, satir.DegistirenIpucu));
        // A row that carries an editor name and time is not flagged as coming from Mikro.
        Assert.False(satir.DegistirenMikrodan);
    }
}
