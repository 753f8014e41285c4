/*
 * Loads card summaries from the card service into a bulk-replaceable collection and exposes
 * loading, error and verification flags for binding. Loading, deleting and session confirmation
 * all use the same service. A missing session or an expired-token exception sets
 * DogrulamaGerekiyor so the UI can ask for verification.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

public sealed partial class KrediKartiListesiViewModel : ObservableObject
{
    private readonly IKrediKartiService _svc;

    public KrediKartiListesiViewModel(IKrediKartiService service)
    {
        _svc = service;
        Kartlar = new BulkObservableCollection<KrediKartiOzet>();
    }

    public BulkObservableCollection<KrediKartiOzet> Kartlar { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(OturumYok))]
    private bool _dogrulamaGerekiyor;
    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private string? _errorMessage;
    /// <summary>
    /// Computed from service state, so it is announced only through DogrulamaGerekiyor changes or
    /// explicit OnPropertyChanged calls.
    /// </summary>
    public bool OturumYok => _svc.AktifOturum is null;

    [RelayCommand]
    public async Task YukleAsync(CancellationToken ct = default)
    {
        // With no session, the service is never called and IsLoading stays untouched.
        if (_svc.AktifOturum is null) { DogrulamaGerekiyor = true; return; }

        IsLoading = true; ErrorMessage = null;
        try
        {
            IReadOnlyList<KrediKartiOzet> liste = await _svc.ListeAsync(ct);
            Kartlar.ReplaceAll(liste);
        }
        catch (KartTokenSuresiDolduException)
        {
            DogrulamaGerekiyor = true;
        }
        catch (Exception ex) when (ct.IsCancellationRequested) { _ = ex; }
        catch (Exception ex)
        {
            ErrorMessage = $"Kartlar yüklenemedi: {HataBildir.Mesaj(ex)}";
        }
        finally { IsLoading = false; }
    }

    /// <summary>Telefon/e-posta kodu ile oturum açar, ardından kartları yükler.</summary>
    public async Task OturumOnaylaAsync(string? dogrulamaTipi, CancellationToken ct = default)
    {
        IsLoading = true; ErrorMessage = null;
        try
        {
            await _svc.OturumAcAsync(true, dogrulamaTipi, ct);
            DogrulamaGerekiyor = false;
            // Setting DogrulamaGerekiyor notifies OturumYok only when its value actually changes;
            // if it was already false, this call is the only notification.
            OnPropertyChanged(nameof(OturumYok));
            // YukleAsync catches its own failures and resets IsLoading, so this catch mostly
            // covers OturumAcAsync.
            await YukleAsync(ct);
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Oturum açılamadı: {HataBildir.Mesaj(ex)}";
        }
        finally { IsLoading = false; }
    }

    public void DogrulamayiIptalEt()
    {
        DogrulamaGerekiyor = false;
        OnPropertyChanged(nameof(OturumYok));
    }

    [RelayCommand]
    private async Task SilAsync(int id)
    {
        try
        {
            await _svc.SilAsync(id);
            // The reload handles its own errors, so the catches below mainly see failures from the
            // delete.
            await YukleAsync();
        }
        catch (KartTokenSuresiDolduException)
        {
            DogrulamaGerekiyor = true;
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Silinemedi: {HataBildir.Mesaj(ex)}";
        }
    }
}
