/*
 * Backs a card add/edit form and a card detail view, both working through IKrediKartiService. The
 * form starts with defaults from KrediKartiSabitler. DoldurAsync switches it to edit mode by
 * storing DuzenlenenId and copying a loaded KrediKartiDetay into its fields. KaydetAsync validates
 * those fields, builds a KrediKartiKaydetIstegi, calls GuncelleAsync when DuzenlenenId is set or
 * EkleAsync otherwise, and sets Kaydedildi on success. Both view models report progress through
 * IsLoading and failures through ErrorMessage instead of throwing.
 */
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Kredi kartı ekleme / düzenleme formu.
/// </summary>
public sealed partial class KrediKartiFormViewModel : ObservableObject
{
    private readonly IKrediKartiService _service;

    public KrediKartiFormViewModel(IKrediKartiService service)
    {
        _service = service;
        // Each option list is read at index 0, so KrediKartiSabitler must supply at least one
        // entry per list or construction throws.
        KartFirma = KrediKartiSabitler.FirmaSecenekler[0];
        KartBanka = KrediKartiSabitler.BankaSecenekler[0];
        KartSahibi = KrediKartiSabitler.SahibiSecenekler[0];
        KartSahibiSerbest = "";
        KartRengiHex = "#1E88E5";
        KartOzelligi = "";
        KartNo = "";
        SonKullanmaAy = DateTime.Today.Month;
        SonKullanmaYil = DateTime.Today.Year;
        Cvv = "";
        KartSemasiEtiket = KrediKartiSabitler.KartSemasiSecenekler[0];
        AySecenekler = Enumerable.Range(1, 12).ToArray();
        // Year choices span the current year and the next 15, so a current year Y gives Y through
        // Y+15. A year loaded by DoldurAsync outside that range is still stored in SonKullanmaYil.
        YilSecenekler = Enumerable.Range(DateTime.Today.Year, 16).ToArray();
    }

    [ObservableProperty] public partial int? DuzenlenenId { get; set; }
    [ObservableProperty] public partial bool IsLoading { get; set; }
    [ObservableProperty] public partial string? ErrorMessage { get; set; }

    [ObservableProperty] public partial string KartFirma { get; set; }
    [ObservableProperty] public partial string KartBanka { get; set; }
    [ObservableProperty] public partial string KartSahibi { get; set; }

    /// <summary>
    /// SahibiSerbestAcik is computed from KartSahibi, so its change notification is raised here to
    /// let bindings show or hide the free-text owner field.
    /// </summary>
    partial void OnKartSahibiChanged(string value) => OnPropertyChanged(nameof(SahibiSerbestAcik));

    [ObservableProperty] public partial string KartSahibiSerbest { get; set; }
    [ObservableProperty] public partial string KartRengiHex { get; set; }
    [ObservableProperty] public partial string KartOzelligi { get; set; }
    [ObservableProperty] public partial string KartNo { get; set; }
    [ObservableProperty] public partial int SonKullanmaAy { get; set; }
    [ObservableProperty] public partial int SonKullanmaYil { get; set; }
    [ObservableProperty] public partial string Cvv { get; set; }
    [ObservableProperty] public partial string KartSemasiEtiket { get; set; }
    [ObservableProperty] public partial string Aciklama { get; set; } = "";

    public IReadOnlyList<string> FirmaSecenekler => KrediKartiSabitler.FirmaSecenekler;
    public IReadOnlyList<string> BankaSecenekler => KrediKartiSabitler.BankaSecenekler;
    public IReadOnlyList<string> SahibiSecenekler => KrediKartiSabitler.SahibiSecenekler;
    public IReadOnlyList<string> OzellikSecenekler => KrediKartiSabitler.OzellikSecenekler;
    public IReadOnlyList<string> KartSemasiSecenekler => KrediKartiSabitler.KartSemasiSecenekler;
    public IReadOnlyList<int> AySecenekler { get; }
    public IReadOnlyList<int> YilSecenekler { get; }

    public bool SahibiSerbestAcik => KartSahibi == "Diğer";

    public async Task DoldurAsync(int id, CancellationToken ct = default)
    {
        // DuzenlenenId is set before loading, so the form stays in edit mode even if the load
        // fails, and a later save still goes to GuncelleAsync.
        DuzenlenenId = id;
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            var d = await _service.DetayAsync(id, ct).ConfigureAwait(true);
            KartFirma = d.KartFirma;
            KartBanka = d.KartBanka;
            // An owner not found among the fixed choices is shown as "Diğer", with the stored name
            // moved into KartSahibiSerbest, so KaydetAsync sends the same name back.
            KartSahibi = KrediKartiSabitler.SahibiSecenekler.Contains(d.KartSahibi) ? d.KartSahibi : "Diğer";
            KartSahibiSerbest = KartSahibi == "Diğer" ? d.KartSahibi : "";
            KartRengiHex = d.KartRengiHex;
            KartOzelligi = d.KartOzelligi ?? "";
            KartNo = d.KartNo;
            SonKullanmaAy = d.SonKullanmaAy;
            SonKullanmaYil = d.SonKullanmaYil;
            Cvv = d.Cvv;
            KartSemasiEtiket = KrediKartiSabitler.KartSemasiEtiketi(d.KartSemasi);
            // Falls back to the first scheme choice when KartSemasiEtiketi gives null or empty for
            // the stored code.
            if (string.IsNullOrEmpty(KartSemasiEtiket))
                KartSemasiEtiket = KrediKartiSabitler.KartSemasiSecenekler[0];
            Aciklama = d.Aciklama;
        }
        catch (Exception ex)
        {
            ErrorMessage = "Kart bilgisi alınamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    private async Task KaydetAsync()
    {
        ErrorMessage = null;
        // Only digits are kept, so separators are accepted: "4111 1111-1111 1111" becomes 16
        // digits and passes. The stripped number, not KartNo, is what gets sent.
        var no = new string(KartNo.Where(char.IsDigit).ToArray());
        if (no.Length is < 13 or > 19)
        {
            ErrorMessage = "Kart numarası 13-19 rakam olmalı.";
            return;
        }

        // The CVV is not stripped like the number, so any space or other character makes it fail
        // the digit check.
        if (Cvv.Length is < 3 or > 4 || !Cvv.All(char.IsDigit))
        {
            ErrorMessage = "CVV 3 veya 4 rakam olmalı.";
            return;
        }

        // Only the month is range-checked; the year is sent as chosen.
        if (SonKullanmaAy is < 1 or > 12)
        {
            ErrorMessage = "Geçersiz ay.";
            return;
        }

        // With "Diğer" the trimmed free text becomes the owner; otherwise the chosen entry is used
        // as it stands.
        var sahip = KartSahibi == "Diğer" ? KartSahibiSerbest.Trim() : KartSahibi;
        if (string.IsNullOrWhiteSpace(sahip))
        {
            ErrorMessage = "Kart sahibi gerekli.";
            return;
        }

        // An empty feature and a blank description are sent as null, and the scheme label is
        // mapped back to its code.
        var istek = new KrediKartiKaydetIstegi(
            KartFirma,
            KartBanka,
            sahip,
            KartRengiHex,
            string.IsNullOrEmpty(KartOzelligi) ? null : KartOzelligi,
            no,
            SonKullanmaAy,
            SonKullanmaYil,
            Cvv,
            KrediKartiSabitler.KartSemasiKodu(KartSemasiEtiket),
            string.IsNullOrWhiteSpace(Aciklama) ? null : Aciklama.Trim());

        IsLoading = true;
        try
        {
            // Whether this is an update or an insert depends only on DuzenlenenId.
            if (DuzenlenenId is { } id)
                await _service.GuncelleAsync(id, istek).ConfigureAwait(true);
            else
                await _service.EkleAsync(istek).ConfigureAwait(true);
            // Kaydedildi is only ever set to true in this class and is never reset, so it signals
            // the first successful save.
            Kaydedildi = true;
        }
        catch (KartTokenSuresiDolduException)
        {
            // An expired card token gets its own message asking the user to verify again, instead
            // of the generic failure text.
            ErrorMessage = "Oturum süresi doldu. Listeye dönüp tekrar doğrulayın.";
        }
        catch (Exception ex)
        {
            ErrorMessage = "Kaydedilemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }

    [ObservableProperty] public partial bool Kaydedildi { get; set; }
}

public sealed partial class KrediKartiDetayViewModel : ObservableObject
{
    private readonly IKrediKartiService _service;

    public KrediKartiDetayViewModel(IKrediKartiService service) => _service = service;

    [ObservableProperty] public partial KrediKartiDetay? Detay { get; set; }
    [ObservableProperty] public partial bool IsLoading { get; set; }
    [ObservableProperty] public partial string? ErrorMessage { get; set; }
    /// <summary>
    /// CvvGoster is not read in this class; it is a bindable flag for the view.
    /// </summary>
    [ObservableProperty] public partial bool CvvGoster { get; set; }

    /// <summary>
    /// An expired token gets its own message here as well. When loading fails, Detay keeps its
    /// previous value because it is only assigned on success.
    /// </summary>
    public async Task YukleAsync(int id, CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            Detay = await _service.DetayAsync(id, ct).ConfigureAwait(true);
        }
        catch (KartTokenSuresiDolduException)
        {
            ErrorMessage = "Oturum süresi doldu. Geri dönüp tekrar doğrulayın.";
        }
        catch (Exception ex)
        {
            ErrorMessage = "Detay alınamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }
}
