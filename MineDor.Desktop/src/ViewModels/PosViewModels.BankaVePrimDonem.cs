/*
 * Backs a POS bank list screen and a bank add/edit form, both working through IPosService, plus
 * month helpers for Prim Takip periods. The list view model loads all banks and reloads after each
 * delete. The form view model fills its fields from bank templates, validates required values and
 * an HTTPS gateway, then sends one upsert. Its change hooks keep the template note, the password
 * and the gateway URL in step as code, infrastructure or test mode change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// POS banka listesi.
/// </summary>
public sealed partial class PosBankaListesiViewModel : ObservableObject
{
    private readonly IPosService _service;

    public PosBankaListesiViewModel(IPosService service)
    {
        _service = service;
        Bankalar = new BulkObservableCollection<PosBanka>();
    }

    public BulkObservableCollection<PosBanka> Bankalar { get; }

    [ObservableProperty] private bool isLoading;
    [ObservableProperty] private string? errorMessage;
    [ObservableProperty] private string? basariMesaji;

    [RelayCommand]
    public async Task YukleAsync(CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            // Requests the list with tumu: true and the caller's cancellation token.
            var liste = await _service.BankalariYukleAsync(tumu: true, ct);
            Bankalar.ReplaceAll(liste);
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            ErrorMessage = $"Bankalar alınamadı: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task SilAsync(int id)
    {
        try
        {
            await _service.BankaSilAsync(id);
            BasariMesaji = "Silindi.";
            // Reloads without a cancellation token. YukleAsync clears ErrorMessage but not
            // BasariMesaji, so a failed reload shows both the success text and the load error.
            await YukleAsync();
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Silinemedi: {HataBildir.Mesaj(ex)}";
        }
    }
}

/// <summary>
/// POS banka ekleme/düzenleme dialog'unun ViewModel'ı.
/// </summary>
public sealed partial class PosBankaFormViewModel : ObservableObject
{
    private readonly IPosService _service;

    public PosBankaFormViewModel(IPosService service)
    {
        _service = service;
        BankaKodu = string.Empty;
        BankaAdi = string.Empty;
        // Writes the Altyapi and TestModu backing fields directly, so OnAltyapiChanged and
        // OnTestModuChanged do not run during construction and no template lookup or password
        // rewrite happens yet.
        altyapi = "NESTPAY";
        ClientId = string.Empty;
        StoreKey = string.Empty;
        ApiUser = string.Empty;
        ApiPassword = string.Empty;
        GatewayUrl = string.Empty;
        testModu = true;
        MaxTaksit = 12;
        Aktif = true;
        // Offers 1 to 12 instalments, so the MaxTaksit default of 12 is the last option.
        TaksitSecenekler = Enumerable.Range(1, 12).ToArray();
    }

    [ObservableProperty] private string bankaKodu;
    [ObservableProperty] private string bankaAdi;
    [ObservableProperty] private string altyapi;
    [ObservableProperty] private string clientId;
    [ObservableProperty] private string storeKey;
    [ObservableProperty] private string apiUser;
    [ObservableProperty] private string apiPassword;
    [ObservableProperty] private string gatewayUrl;
    [ObservableProperty] private bool testModu;
    [ObservableProperty] private int maxTaksit;
    [ObservableProperty] private bool aktif;
    [ObservableProperty] private bool isLoading;
    [ObservableProperty] private string? errorMessage;
    [ObservableProperty] private bool kaydedildi;

    public IReadOnlyList<string> AltyapiSecenekler => PosAltyapi.Tumu;

    public IReadOnlyList<int> TaksitSecenekler { get; }

    public IReadOnlyList<PosBankaSablonu> SablonSecenekleri => PosBankaSablonlari.Tumu;

    /// <summary>Seçilen banka şablonunu alanlara uygular.</summary>
    public void SablonUygula(PosBankaSablonu sablon)
    {
        BankaKodu = sablon.Kod;
        BankaAdi = sablon.Ad;
        // Setting Altyapi runs OnAltyapiChanged, which already rewrites ApiPassword. The
        // SablonParolasi line runs after that hook, so its result is the one that stays.
        // GatewayUrl follows the current TestModu.
        Altyapi = sablon.Altyapi;
        GatewayUrl = PosBankaSablonlari.GatewayUrl(sablon, TestModu);
        ApiPassword = PosBankaSablonlari.SablonParolasi(sablon.Altyapi, ApiPassword);
        ErrorMessage = null;
    }

    public string SablonNotu => PosBankaSablonlari.Not(BankaKodu) ?? string.Empty;

    [RelayCommand]
    private async Task KaydetAsync()
    {
        // Checks run in order and stop at the first failure, before IsLoading is set, so only one
        // message shows at a time. Whitespace-only values count as missing.
        if (string.IsNullOrWhiteSpace(BankaKodu) || string.IsNullOrWhiteSpace(BankaAdi))
        {
            ErrorMessage = "Banka kodu ve adı zorunlu.";
            return;
        }
        if (string.IsNullOrWhiteSpace(ClientId) || string.IsNullOrWhiteSpace(StoreKey))
        {
            ErrorMessage = "ClientId ve StoreKey zorunlu.";
            return;
        }
        if (string.IsNullOrWhiteSpace(GatewayUrl))
        {
            ErrorMessage = "Gateway URL zorunlu.";
            return;
        }
        // Gateway URL'si HTTPS olmalı; düz HTTP parolayı açık metin olarak gönderir.
        if (!GatewayUrl.Trim().StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            ErrorMessage = "Gateway URL geçerli bir HTTPS adresi olmalı.";
            return;
        }

        IsLoading = true;
        ErrorMessage = null;
        try
        {
            // Text fields are trimmed, matching the trimmed HTTPS check, but ApiPassword is sent
            // exactly as typed, so spaces in it are kept.
            var banka = new PosBankaUpsert(
                null,
                BankaKodu.Trim(),
                BankaAdi.Trim(),
                Altyapi,
                ClientId.Trim(),
                StoreKey.Trim(),
                ApiUser.Trim(),
                ApiPassword,
                GatewayUrl.Trim(),
                TestModu,
                MaxTaksit,
                Aktif);

            await _service.BankaUpsertAsync(banka);
            // Set only after a successful upsert and never reset in this class, so it stays true
            // for the rest of this instance.
            Kaydedildi = true;
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Kaydedilemedi: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// SablonNotu is computed from BankaKodu, so its change is announced whenever the code changes,
    /// including through SablonUygula.
    /// </summary>
    partial void OnBankaKoduChanged(string value) => OnPropertyChanged(nameof(SablonNotu));

    partial void OnAltyapiChanged(string value)
        => ApiPassword = PosBankaSablonlari.AltyapiParolasi(value, ApiPassword);

    partial void OnTestModuChanged(bool value)
    {
        var sablon = PosBankaSablonlari.Bul(BankaKodu);
        // Only a code that matches a template gets a rewritten URL; for an unknown code, a
        // hand-typed URL stays as it was when test mode toggles.
        if (sablon is not null) GatewayUrl = PosBankaSablonlari.GatewayUrl(sablon, value);
    }
}

/// <summary>Prim Takip "Detay" aksiyon parametresi.</summary>
public sealed record PrimDetayArg(string Plasiyer, DateOnly Ay);

/// <summary>Prim Takip dönem tarihi yardımcıları.</summary>
internal static class PrimDonem
{
    internal static readonly System.Globalization.CultureInfo Tr = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Recomputed from the local clock on each read, so it moves to the next month without a
    /// restart.
    /// </summary>
    internal static DateOnly BuAy => AyinBasi(DateOnly.FromDateTime(DateTime.Today));

    /// <summary>Verilen günün ait olduğu takvim ayının 1'i.</summary>
    internal static DateOnly AyinBasi(DateOnly gun) => new(gun.Year, gun.Month, 1);

    /// <summary>Verilen ayın son takvim günü.</summary>
    internal static DateOnly SonGun(DateOnly ayinBasi) => ayinBasi.AddMonths(1).AddDays(-1);

    /// <summary>"Şubat 2026" — tr-TR ay adı, ilk harfi büyük.</summary>
    internal static string Baslik(DateOnly ay)
    {
        var s = ay.ToString("MMMM yyyy", Tr);
        // The empty check guards s[0]. Uppercasing with the tr-TR culture applies Turkish casing
        // rules, so a leading i becomes İ rather than I.
        return string.IsNullOrEmpty(s) ? s : char.ToUpper(s[0], Tr) + s[1..];
    }
}
