/*
 * Backs the screen listing payments that were taken out of the plan, and lets the user undo each
 * one. A PatronOdemeCikarilanlarDurumu owns the loading, the list, errors and the undo work. Its
 * Degisti event is the only trigger for Yansit, which turns the state's list into row wrappers,
 * reusing wrappers whose record is unchanged. Yansit then copies each row's in-flight undo flag
 * and raises a change for every property. The commands pass the call straight to the state, and
 * Dispose disposes it.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Çıkarılanlar listesinin bir satırı.</summary>
public sealed partial class CikarilanSatiriGorunumu : ObservableObject
{
    /// <summary>
    /// All display texts are worked out once from the record. If a record changes, it needs a new
    /// wrapper, and Yansit makes one whenever the record instance differs.
    /// </summary>
    public CikarilanSatiriGorunumu(PatronCikarilanOdeme satir)
    {
        Satir = satir;
        AltMetin = PatronOdemeKurallari.OdemeCikarilanAltMetni(satir);
        Tutar = PatronOdemeKurallari.CikarilanTutarMetni(satir);
        DurumMetni = PatronOdemeCikarilanlarDurumu.DurumSatiri(satir);
        // Only the Iptal status is shown in red; every other status gets amber.
        DurumFircasi = satir.Durum == OdemeCikarmaDurumu.Iptal
            ? PatronFircalari.Kirmizi
            : PatronFircalari.Amber;
    }

    public PatronCikarilanOdeme Satir { get; }
    public string Alacakli => Satir.Alacakli;
    public string AltMetin { get; }
    public string Tutar { get; }
    public string DurumMetni { get; }
    public Microsoft.UI.Xaml.Media.Brush DurumFircasi { get; }

    /// <summary>
    /// Bu satırın kendi geri almasının uçuşta olup olmadığı.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(GeriAlEtkin))]
    public partial bool GeriAliniyor { get; set; }

    /// <summary>
    /// The generated setter for GeriAliniyor also raises a change for GeriAlEtkin. This disables
    /// the row's undo button while that row's own undo is running.
    /// </summary>
    public bool GeriAlEtkin => !GeriAliniyor;

    public override string ToString() => $"{Alacakli} · {Tutar} · {DurumMetni}";
}

/// <summary>
/// "Son çıkarılanlar" ekranı — plandan çıkarılan ödemeler ve geri alma.
/// </summary>
public sealed class PatronOdemeCikarilanlarViewModel : ObservableObject, IDisposable
{
    private readonly PatronOdemeCikarilanlarDurumu _durum;

    public ObservableCollection<CikarilanSatiriGorunumu> Satirlar { get; } = new();

    public PatronOdemeCikarilanlarViewModel(IOdemePlaniRepository repository)
    {
        // The texts in AltBaslik and BosMetni read the day count back from the state's Gun
        // property, not from this argument.
        _durum = new PatronOdemeCikarilanlarDurumu(repository, 30, ApiHata.Mesaj);
        // This anonymous handler cannot be removed, so the state keeps a reference to this view
        // model until it is disposed.
        _durum.Degisti += delegate
        {
            Yansit();
        };
    }

    public string Baslik => "Son çıkarılanlar";
    public string AltBaslik => _durum.YetkiYok ? string.Empty : $"Son {_durum.Gun} gün";
    public bool VeriVar => _durum.Liste is not null;
    public bool YetkiYokGorunur => _durum.YetkiYok;
    public string YetkiYokMetni => "Bu ekran için yetkiniz yok.";
    /// <summary>
    /// The loading, refresh, error screen, error strip, content and empty flags split on two
    /// questions: whether a list exists, and whether a load is running. For example, a load running
    /// with no list shows the full loading screen, while a load running over an existing list shows
    /// only the refresh indicator.
    /// </summary>
    public bool YuklemeEkraniGorunur => _durum.Yukleniyor && !VeriVar && !_durum.YetkiYok;
    public bool TazelemeGorunur => _durum.Yukleniyor && VeriVar;
    public bool HataEkraniGorunur => !_durum.Yukleniyor && _durum.Hata is not null && !VeriVar && !_durum.YetkiYok;
    public bool HataSeridiGorunur => _durum.Hata is not null && VeriVar && !_durum.YetkiYok;
    public string Hata => _durum.Hata ?? string.Empty;
    public bool IcerikGorunur => VeriVar && !_durum.YetkiYok;
    /// <summary>
    /// `Liste?.Count == 0` is false when Liste is null. So the empty message appears only after a
    /// list has arrived and it has no rows.
    /// </summary>
    public bool BosGorunur => _durum.Liste?.Count == 0 && !_durum.YetkiYok;
    public string BosMetni => $"Son {_durum.Gun} günde plandan çıkarılan ödeme yok.";
    public bool YenileEtkin => !_durum.Yukleniyor && !_durum.YetkiYok;
    public string? Bildirim => _durum.Bildirim;
    public bool BildirimHata => _durum.BildirimHata;

    // ── Komutlar ──
    public Task YukleAsync() => _durum.YukleAsync();
    /// <summary>
    /// The state works with the underlying record, not with the wrapper.
    /// </summary>
    public Task GeriAlAsync(CikarilanSatiriGorunumu satir) => _durum.GeriAlAsync(satir.Satir);
    public void BildirimGosterildi() => _durum.BildirimGosterildi();
    public void HatayiKapat() => _durum.HatayiKapat();

    public void Dispose() => _durum.Dispose();

    private void Yansit()
    {
        // A null list is treated as empty, so the rows are cleared.
        var kaynak = _durum.Liste ?? Array.Empty<PatronCikarilanOdeme>();
        // ToDictionary needs distinct Ids in the current rows; a duplicate Id would throw here.
        var eski = Satirlar.ToDictionary(s => s.Satir.Id);
        // A wrapper is reused only when both the Id matches and the record is the same instance. A
        // record with the same Id but a new instance gets fresh texts.
        var yeni = kaynak
            .Select(s => eski.TryGetValue(s.Id, out var mevcut) && ReferenceEquals(mevcut.Satir, s)
                ? mevcut
                : new CikarilanSatiriGorunumu(s))
            .ToList();

        // SequenceEqual compares wrapper references. The collection is reset only when the order,
        // the membership or any single wrapper changed, which avoids Clear/Add notifications when
        // nothing moved.
        if (!Satirlar.SequenceEqual(yeni))
        {
            Satirlar.Clear();
            foreach (var s in yeni)
            {
                Satirlar.Add(s);
            }
        }

        // The flags are set after the rebuild, so newly created wrappers also get the current
        // in-flight state.
        foreach (var s in Satirlar)
        {
            s.GeriAliniyor = _durum.GeriAliniyor.Contains(s.Satir.Id);
        }

        // An empty property name tells bindings that every property may have changed.
        OnPropertyChanged(string.Empty);
    }
}
