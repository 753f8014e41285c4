/*
 * Loads the users that can be messaged from IMesajlasmaService, shows them filtered by the search
 * text, lets rows be toggled as selected and starts a one-to-one or group conversation from the
 * selection. Kullanicilar holds every row with its selection state, and FiltrelenmisKullanicilar
 * is rebuilt from it whenever the search text or a selection changes. YukleAsync has to run first
 * to fill the rows, after which KonusmayiBaslatAsync reads the selected ids from Kullanicilar and
 * raises KonusmaOlusturuldu with the new conversation id.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Yeni konuşma için seçilebilir bir kullanıcı satırı.
/// </summary>
public sealed record KullaniciSatir(
    int Id,
    string AdSoyad,
    string KullaniciAdi,
    string Rol,
    bool Online,
    bool Secili);

/// <summary>
/// Mesajlaşılabilir kullanıcı listesi + yeni konuşma oluşturma.
/// </summary>
public sealed partial class YeniKonusmaViewModel : ObservableObject
{
    private readonly IMesajlasmaService _service;

    public YeniKonusmaViewModel(IMesajlasmaService service)
    {
        _service = service;
        Kullanicilar = new BulkObservableCollection<KullaniciSatir>();
        FiltrelenmisKullanicilar = new BulkObservableCollection<KullaniciSatir>();
    }

    public BulkObservableCollection<KullaniciSatir> Kullanicilar { get; }
    public BulkObservableCollection<KullaniciSatir> FiltrelenmisKullanicilar { get; }

    /// <summary>
    /// Yeni konuşma diyaloğu arama metni. Türkçe-farkında.
    /// </summary>
    [ObservableProperty]
    public partial string Arama { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string GrupAdi { get; set; } = string.Empty;

    [ObservableProperty]
    public partial bool Yukleniyor { get; set; } = true;

    [ObservableProperty]
    public partial bool Olusturuluyor { get; set; }

    [ObservableProperty]
    public partial string? HataMesaji { get; set; }

    [ObservableProperty]
    public partial bool GrupAdiGerekli { get; set; }

    [ObservableProperty]
    public partial int SecimSayisi { get; set; }

    /// <summary>
    /// Raised only after the service call succeeds, carrying the id it returned.
    /// </summary>
    public event Action<long>? KonusmaOlusturuldu;

    [RelayCommand]
    public async Task YukleAsync(CancellationToken ct = default)
    {
        Yukleniyor = true;
        HataMesaji = null;
        try
        {
            var liste = await _service.GetMesajlasilabilirKullanicilarAsync(ct).ConfigureAwait(true);
            ct.ThrowIfCancellationRequested();
            // Every loaded row starts unselected, so a reload drops earlier selections.
            Kullanicilar.ReplaceAll(liste.Select(u => new KullaniciSatir(
                u.Id, u.AdSoyad, u.KullaniciAdi, u.Rol, u.Online, false)));
            FiltreyiUygula();
        }
        catch (Exception ex) when (ct.IsCancellationRequested)
        {
            _ = ex;
        }
        catch (Exception ex)
        {
            HataMesaji = Services.HataBildir.Mesaj(ex, nameof(YukleAsync));
        }
        finally
        {
            Yukleniyor = false;
        }
    }

    private void FiltreyiUygula()
    {
        // A row is kept when TurkceArama.IcerirHepsi accepts its normalized name, username and
        // role text against the search tokens.
        var tokenlar = TurkceArama.Tokenize(Arama);
        FiltrelenmisKullanicilar.ReplaceAll(
            Kullanicilar.Where(k => TurkceArama.IcerirHepsi(
                TurkceArama.Normalize($"{k.AdSoyad} {k.KullaniciAdi} {k.Rol}"),
                tokenlar)));
    }

    [RelayCommand]
    private void SecimDegistir(KullaniciSatir satir)
    {
        if (satir is null) return;
        var i = Kullanicilar.IndexOf(satir);
        if (i < 0) return;
        // Records are immutable, so the toggled copy replaces the row at the same index; IndexOf
        // relies on record value equality to find it.
        Kullanicilar[i] = satir with { Secili = !satir.Secili };
        // Rebuilding the filtered list makes the view show the new row instance.
        FiltreyiUygula();
        SecimSayisi = Kullanicilar.Count(u => u.Secili);
        // Mirrors KonusmayiBaslatAsync, where two or more selected users make a group that needs a
        // name.
        GrupAdiGerekli = SecimSayisi >= 2;
    }

    [RelayCommand]
    private async Task KonusmayiBaslatAsync()
    {
        var secilenler = Kullanicilar.Where(u => u.Secili).Select(u => u.Id).ToList();
        if (secilenler.Count == 0) { HataMesaji = "En az 1 kişi seç."; return; }

        string tip; string? grupAdi;
        // One id gives "bire_bir" with no name; more ids need a name that is non-empty after
        // trimming, so "  " is rejected.
        if (secilenler.Count == 1)
        {
            tip = "bire_bir"; grupAdi = null;
        }
        else
        {
            tip = "grup";
            grupAdi = GrupAdi?.Trim();
            if (string.IsNullOrEmpty(grupAdi)) { HataMesaji = "Grup adı gerekli."; return; }
        }

        Olusturuluyor = true;
        HataMesaji = null;
        try
        {
            var kid = await _service.KonusmaOlusturAsync(tip, grupAdi, secilenler);
            KonusmaOlusturuldu?.Invoke(kid);
        }
        catch (Exception ex)
        {
            HataMesaji = Services.HataBildir.Mesaj(ex, nameof(KonusmayiBaslatAsync));
        }
        finally
        {
            Olusturuluyor = false;
        }
    }

    partial void OnAramaChanged(string value) => FiltreyiUygula();
}
