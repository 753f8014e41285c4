using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Api.Client.Dtos;

namespace MineDor.Desktop.ViewModels;

public sealed partial class MusteriHesapViewModel
{
    // ===== SİLME / ŞİFRE SIFIRLAMA =========================================

    /// <summary>Portal hesabını kalıcı olarak siler; hesap listeleri yeniden yüklenir.</summary>
    public async Task SilAsync(PortalHesapOzetDto hesap)
    {
        Hata = null;
        Bilgi = null;
        try
        {
            await _api.PortalHesapSilAsync(hesap.Id);
            _hesapCarileri.Remove(hesap.Id);
            Bilgi = $"'{hesap.KullaniciAdi}' silindi; bu girişle artık oturum açılamaz.";
            await HesaplariYenileAsync();
        }
        catch (Exception ex)
        {
            CakismaIsle(ex);
        }
    }

    /// <summary>
    /// Şifreyi kullanıcının yazdığına sıfırlar; <paramref name="erpOlustur"/> true ise aynı şifreyle ERP girişi
    /// de oluşturulur. Hesap listeleri yeniden yüklenir.
    /// </summary>
    public async Task SifreSifirlaAsync(PortalHesapOzetDto hesap, string yeniSifre, bool erpOlustur)
    {
        // The same busy flag as creating and renewing, so one account action runs at a time.
        if (Olusturuluyor) return;
        Olusturuluyor = true;
        Hata = null;
        Bilgi = null;
        try
        {
            await _api.PortalHesapSifreSifirlaAsync(hesap.Id, new PortalHesapSifreSifirlaIstekDto(yeniSifre, erpOlustur));
            Bilgi = erpOlustur
                ? $"'{hesap.KullaniciAdi}' şifresi değişti; ERP girişi de bu şifreyle oluşturuldu."
                : $"'{hesap.KullaniciAdi}' şifresi değişti.";
            await HesaplariYenileAsync();
        }
        catch (Exception ex)
        {
            CakismaIsle(ex);
        }
        finally
        {
            Olusturuluyor = false;
        }
    }

    /// <returns>Merkez koduyla eşleşen ERP GR'sinin adı; yoksa ya da sorgu başarısızsa null.</returns>
    public async Task<string?> ErpEslesenAsync(string? srmrkKodu)
    {
        try
        {
            var yanit = await _api.GetPortalHesapErpEslesenAsync(srmrkKodu);
            return string.IsNullOrWhiteSpace(yanit.GrAdi) ? null : yanit.GrAdi;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Açılan hesaplar listesi ile seçili carinin önceden açılmış hesapları yeniden yüklenir.
    /// </summary>
    private async Task HesaplariYenileAsync()
    {
        await ListeYukleAsync(zorla: true);
        if (SeciliCariKod is { Length: > 0 } cariKod)
            await OneriYukleAsync(cariKod, SeciliSrmrk);
    }

    // ===== TAKSİT TAVANI ===================================================

    /// <summary>Tavanın silinmesi bekleniyor mu; diyaloğun ikinci düğmesi bu bayrağı indirir.</summary>
    [ObservableProperty] private bool _tavanSilmeDurumu;

    /// <summary>Diyaloğun kaydet düğmesinin metni; seçili kapsamı söyler.</summary>
    public string TavanKaydetmeAciklamasi => TavanSeciliBanka is null || TavanSeciliBanka == PortalViewModel.TavanGenelBanka
        ? "Tüm bankalar için kaydet"
        : "Bu banka için kaydet";
}
