/*
 * A view model that looks up a sales invoice by series and sequence number, shows its current
 * branch and the branches offered, and asks the service to move it to a chosen branch. AraAsync
 * clears prior state, fetches the status and preselects a branch; DegistirAsync sends the move for
 * the invoice already looked up, reports the row counts returned and re-reads the status. The busy
 * flags, Durum and SeciliSube feed computed enable and visibility properties, which the generated
 * attributes refresh on each change. Failures become ErrorMessage, while cancellation is swallowed
 * without a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Fatura şube değiştirme ekranının iş mantığı (XAML'sız).
///
/// <para>Seri ve sıra no ile satış faturası aranır, faturanın mevcut şubesi ve taşınabileceği
/// şubeler servisten okunur. Taşıma kararı sunucuda alınır; bu ekran yalnızca o çağrıyı yapar
/// ve sonucu gösterir.</para>
/// </summary>
public sealed partial class FaturaSubeViewModel : ObservableObject
{
    private readonly IGelistiriciService _service;

    public FaturaSubeViewModel(IGelistiriciService service)
    {
        _service = service;
        Seri = string.Empty;
        SiraText = string.Empty;
    }

    [ObservableProperty]
    public partial string Seri { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(AraEnabled))]
    public partial string SiraText { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(AraEnabled))]
    public partial bool Araniyor { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DegistirEnabled))]
    public partial bool Gonderiliyor { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DegistirEnabled), nameof(DurumVar), nameof(EngelVar), nameof(DegisimAlaniVar), nameof(SubeSecenekleri))]
    public partial FaturaSubeDurum? Durum { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DegistirEnabled))]
    public partial Sube? SeciliSube { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HataVar))]
    public partial string? ErrorMessage { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BasariVar))]
    public partial string? BasariMesaji { get; set; }

    /// <summary>
    /// Needs a whole positive number, so "12" enables the search while "0", "-3" or "abc" disable
    /// it.
    /// </summary>
    public bool AraEnabled => !Araniyor && int.TryParse(SiraText, out int sira) && sira > 0;

    /// <summary>
    /// With current branch 1 and branch 1 selected this is false, so a move to the same branch is
    /// never offered.
    /// </summary>
    public bool DegistirEnabled => !Gonderiliyor
        && Durum is not null && Durum.Degistirilebilir
        && SeciliSube is not null && SeciliSube.No != Durum.MevcutSube;

    public bool DurumVar => Durum is not null;

    /// <summary>Fatura taşınamıyorsa engel paneli gösterilir.</summary>
    public bool EngelVar => Durum is { Degistirilebilir: false };

    /// <summary>Fatura taşınabiliyorsa şube seçim alanı gösterilir.</summary>
    public bool DegisimAlaniVar => Durum is { Degistirilebilir: true };

    /// <summary>Durum yoksa boş.</summary>
    public IReadOnlyList<Sube> SubeSecenekleri => Durum?.Subeler ?? [];

    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);

    public bool BasariVar => !string.IsNullOrWhiteSpace(BasariMesaji);

    /// <summary>Sıra no geçersizse hiçbir şey yapılmaz; aramadan önce önceki durum temizlenir.</summary>
    [RelayCommand]
    private async Task AraAsync(CancellationToken ct = default)
    {
        // Non-numeric text returns silently, without setting an error message.
        if (!int.TryParse(SiraText, out int sira))
        {
            return;
        }

        // Resetting before the call keeps a failed or missing lookup from leaving the previous
        // invoice and its selection on screen.
        Araniyor = true;
        ErrorMessage = null;
        BasariMesaji = null;
        Durum = null;
        SeciliSube = null;

        try
        {
            FaturaSubeDurum? durum;
            try
            {
                // ConfigureAwait(true) resumes on the captured context, so the property setters
                // below raise their change notifications there; the series is trimmed before the
                // call.
                durum = await _service.GetFaturaSubeDurumAsync(Seri.Trim(), sira, ct).ConfigureAwait(true);

                if (durum is null)
                {
                    ErrorMessage = $"{BelgeNo(Seri, sira)} nolu satış faturası bulunamadı.";
                    return;
                }

                // FirstOrDefault below gives null when the list is empty or holds only the current
                // branch, which keeps DegistirEnabled false.
                Durum = durum;
                // İlk seçim, mevcut şube dışındaki ilk şubedir.
                SeciliSube = durum.Subeler.FirstOrDefault(s => s.No != durum.MevcutSube);
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
            }
            catch (Exception ex)
            {
                ErrorMessage = HataMesaji(ex);
            }
        }
        finally
        {
            // Runs on every exit, including the not-found return, so the search button is
            // re-enabled.
            Araniyor = false;
        }
    }

    [RelayCommand]
    private async Task DegistirAsync(CancellationToken ct = default)
    {
        if (Durum is null || SeciliSube is null)
        {
            return;
        }

        // Captured before awaiting, so the move and the following re-read use the same invoice and
        // branch even if the selection changes meanwhile.
        string seri = Durum.Seri;
        int sira = Durum.Sira;
        Sube yeniSube = SeciliSube;

        Gonderiliyor = true;
        ErrorMessage = null;
        BasariMesaji = null;

        try
        {
            SubeDegistirSonuc sonuc = await _service.FaturaSubeDegistirAsync(seri, sira, yeniSube.No, ct).ConfigureAwait(true);
            // Built from the service's result rather than from the local values, showing how many
            // current-account, stock and accounting rows were moved.
            BasariMesaji = $"{BelgeNo(sonuc.Seri, sonuc.Sira)} → \"{sonuc.YeniSubeAdi}\" şubesine taşındı " +
                           $"(cari {sonuc.CariSatir}, stok {sonuc.StokSatir}, muhasebe {sonuc.MuhasebeSatir} satır).";

            // Taşımadan sonra faturanın durumu yeniden okunur.
            FaturaSubeDurum? yeni = await _service.GetFaturaSubeDurumAsync(seri, sira, ct).ConfigureAwait(true);

            // A null re-read clears Durum, which hides both panels and leaves SeciliSube null.
            Durum = yeni;
            SeciliSube = yeni?.Subeler.FirstOrDefault(s => s.No != yeni.MevcutSube);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            // If the move succeeds but the re-read fails, the success message is already set, so
            // both messages show.
            ErrorMessage = HataMesaji(ex);
        }
        finally
        {
            Gonderiliyor = false;
        }
    }

    /// <summary>
    /// ("A ", 15) gives "A-15"; a blank series such as " " gives just "15".
    /// </summary>
    private static string BelgeNo(string seri, int sira)
        => string.IsNullOrWhiteSpace(seri) ? sira.ToString() : $"{seri.Trim()}-{sira}";

    /// <summary>
    /// Message text comes from the shared HataBildir helper.
    /// </summary>
    private static string HataMesaji(Exception ex) => HataBildir.Mesaj(ex);
}
