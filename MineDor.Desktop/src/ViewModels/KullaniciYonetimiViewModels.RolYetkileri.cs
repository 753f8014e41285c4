/*
 * Lists the roles from the API, loads the permission rows of the selected role, and turns each
 * row's toggle into an open or close request to the API. Each row raises DegisiklikIstendi when
 * the user changes Acik. The page view model subscribes to that event in Satir and forwards it to
 * YetkiDegistirAsync, which writes the server's answer back through Uygula without raising the
 * event again. BaslatAsync runs once and picks a starting role, while RolSecAsync and YenileAsync
 * reload rows. AltBaslik counts closed rows, so it is re-raised by hand after each load or change.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

public sealed partial class RolYetkiSatirVM : ObservableObject
{
    /// <summary>
    /// Set while the constructor or Uygula writes Acik, so OnAcikChanged stays silent and only
    /// toggles from outside raise DegisiklikIstendi.
    /// </summary>
    private bool _sessiz;

    public RolYetkiSatirVM(RolYetkiSatiriDto dto)
    {
        Anahtar       = dto.Anahtar;
        Aciklama      = dto.Aciklama;
        SunucuZorlar  = dto.SunucuZorlar;
        Kapsam        = dto.Kapsam;
        _sessiz       = true;
        // Acik is the inverse of the DTO's Kapali, so Kapali = true gives Acik = false, and this
        // first write raises no event.
        Acik          = !dto.Kapali;
        _sessiz       = false;
    }

    public string Anahtar      { get; }
    public string Aciklama     { get; }
    public bool   SunucuZorlar { get; }
    public string Kapsam       { get; }

    public string EtkiMetni => SunucuZorlar
        ? "sunucu da zorlar — anında etkili"
        : "yeniden girişte etkili";

    /// <summary>
    /// The comparison is ordinal and case-sensitive, so "Portal" would not match; the same holds
    /// for KatalogDisi.
    /// </summary>
    public bool PortalMi => string.Equals(Kapsam, "portal", System.StringComparison.Ordinal);

    public bool KatalogDisi => string.Equals(Kapsam, "bilinmiyor", System.StringComparison.Ordinal);

    [ObservableProperty]
    private bool acik;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(SwitchGoster))]
    private bool islemSuruyor;

    /// <summary>
    /// The switch is hidden while a request for this row is running, so it cannot be toggled again
    /// meanwhile.
    /// </summary>
    public bool SwitchGoster => !IslemSuruyor;

    public event EventHandler<bool>? DegisiklikIstendi;

    public void Uygula(bool acik)
    {
        _sessiz = true;
        Acik    = acik;
        _sessiz = false;
    }

    /// <summary>
    /// Hook generated for the Acik property; it fires only when the value actually changes.
    /// </summary>
    partial void OnAcikChanged(bool value)
    {
        if (_sessiz) return;
        DegisiklikIstendi?.Invoke(this, value);
    }
}

public sealed partial class RolYetkileriViewModel : ObservableObject
{
    private readonly ILorrelinApi _api;

    public RolYetkileriViewModel(ILorrelinApi api)
    {
        _api       = api;
        Roller     = new BulkObservableCollection<string>();
        Yetkiler   = new BulkObservableCollection<RolYetkiSatirVM>();
        IlkYukleme = true;
        SeciliRol  = string.Empty;
    }

    public BulkObservableCollection<string>        Roller   { get; }
    public BulkObservableCollection<RolYetkiSatirVM> Yetkiler { get; }

    [ObservableProperty] private bool   ilkYukleme;
    [ObservableProperty] private bool   yukleniyor;
    [ObservableProperty] private string? errorMessage;
    [ObservableProperty] private string? bilgiMesaji;

    public bool HataVar  => !string.IsNullOrWhiteSpace(ErrorMessage);
    public bool BilgiVar => !string.IsNullOrWhiteSpace(BilgiMesaji);

    [ObservableProperty, NotifyPropertyChangedFor(nameof(AltBaslik))]
    private string seciliRol = string.Empty;

    [ObservableProperty] private string? seciliRolOgesi;

    public string AltBaslik => string.IsNullOrEmpty(SeciliRol)
        ? "—"
        : $"{SeciliRol}: {Yetkiler.Count(y => !y.Acik)} kapalı işlem";

    [RelayCommand]
    public async Task BaslatAsync(CancellationToken ct = default)
    {
        // Later calls do nothing once IlkYukleme is false. A cancellation before that flag is
        // cleared leaves it true, so a later call retries.
        if (!IlkYukleme) return;

        try
        {
            var roller = await _api.GetYetkiRolleriAsync(ct).ConfigureAwait(true);
            Roller.ReplaceAll(roller);

            // Prefers "plasiyer", then the first role; with an empty list the result is the empty
            // string and nothing is loaded.
            var secilecek = roller.FirstOrDefault(r => r == "plasiyer")
                            ?? roller.FirstOrDefault()
                            ?? string.Empty;

            // The flag is cleared before the early return, so an empty role list still counts as
            // the one start.
            IlkYukleme = false;
            if (secilecek.Length == 0) return;

            SeciliRol      = secilecek;
            // SeciliRolOgesi gets the same value as SeciliRol here, which RolSecAsync does not do.
            SeciliRolOgesi = secilecek;
            await YetkileriYukleAsync(secilecek, ct).ConfigureAwait(true);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            IlkYukleme    = false;
            ErrorMessage  = HataBildir.Mesaj(ex);
        }
    }

    public async Task RolSecAsync(string rol, CancellationToken ct = default)
    {
        // Selecting the current role again does not reload; use YenileAsync for that.
        if (string.IsNullOrEmpty(rol) || rol == SeciliRol) return;

        SeciliRol = rol;
        // The old role's rows are removed first, so if the load fails the list stays empty.
        Yetkiler.Clear();
        await YetkileriYukleAsync(rol, ct).ConfigureAwait(true);
    }

    [RelayCommand]
    public async Task YenileAsync(CancellationToken ct = default)
    {
        if (SeciliRol.Length == 0) return;
        await YetkileriYukleAsync(SeciliRol, ct).ConfigureAwait(true);
    }

    public async Task YetkiDegistirAsync(RolYetkiSatirVM satir, bool acik, CancellationToken ct = default)
    {
        // The role is read once, so the request goes to the role that was selected when the toggle
        // happened.
        var rol = SeciliRol;
        if (rol.Length == 0) return;

        satir.IslemSuruyor = true;
        ErrorMessage        = null;

        try
        {
            YetkiDegistirmeYanitiDto yanit = acik
                ? await _api.RolYetkiAcAsync(rol, satir.Anahtar, ct).ConfigureAwait(true)
                : await _api.RolYetkiKapatAsync(rol, new YetkiDegistirmeIstegiDto(satir.Anahtar), ct).ConfigureAwait(true);

            // The server's Kapali decides the final state, not the requested value; Uygula writes
            // it without raising DegisiklikIstendi, so there is no request loop.
            satir.Uygula(!yanit.Kapali);
            BilgiMesaji = Mesaj(yanit.Kapali, yanit.YenidenGirisGerekir);
            OnPropertyChanged(nameof(AltBaslik));
        }
        catch (Exception ex)
        {
            // The user's toggle had already set Acik to acik, so !acik restores the state from
            // before the click.
            satir.Uygula(!acik);
            ErrorMessage = HataBildir.Mesaj(ex);
        }
        finally
        {
            satir.IslemSuruyor = false;
        }
    }

    public void BilgiyiTemizle() => BilgiMesaji = null;
    public void HatayiTemizle()  => ErrorMessage = null;

    private async Task YetkileriYukleAsync(string rol, CancellationToken ct)
    {
        Yukleniyor   = true;
        ErrorMessage  = null;

        try
        {
            var yanit = await _api.GetRolYetkileriAsync(rol, ct).ConfigureAwait(true);
            // A null Anahtarlar counts as no rows, and every row is built through Satir so it is
            // subscribed to SatirDegisti.
            Yetkiler.ReplaceAll([.. (yanit.Anahtarlar ?? []).Select(Satir)]);
            // AltBaslik depends on the rows' Acik values, which the generated properties do not
            // track.
            OnPropertyChanged(nameof(AltBaslik));
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            ErrorMessage = HataBildir.Mesaj(ex);
        }
        finally
        {
            Yukleniyor = false;
        }
    }

    private RolYetkiSatirVM Satir(RolYetkiSatiriDto dto)
    {
        var satir = new RolYetkiSatirVM(dto);
        satir.DegisiklikIstendi += SatirDegisti;
        return satir;
    }

    /// <summary>
    /// Runs the request for the row that raised the event, without a cancellation token.
    /// </summary>
    private async void SatirDegisti(object? gonderen, bool acik)
    {
        if (gonderen is RolYetkiSatirVM satir)
            await YetkiDegistirAsync(satir, acik);
    }

    /// <summary>
    /// For example, kapali = true and yenidenGiris = false gives "Kapatıldı — hemen etkili."
    /// </summary>
    private static string Mesaj(bool kapali, bool yenidenGiris)
    {
        var ham = kapali ? "Kapatıldı" : "Açıldı";
        return yenidenGiris
            ? $"{ham} — kullanıcılar yeniden giriş yapınca görecek."
            : $"{ham} — hemen etkili.";
    }

    /// <summary>
    /// HataVar is derived from ErrorMessage, so it is raised whenever that message changes;
    /// BilgiVar works the same way below.
    /// </summary>
    partial void OnErrorMessageChanged(string? value) => OnPropertyChanged(nameof(HataVar));

    partial void OnBilgiMesajiChanged(string? value) => OnPropertyChanged(nameof(BilgiVar));
}
