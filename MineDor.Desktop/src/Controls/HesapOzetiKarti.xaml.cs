using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.ComponentModel;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Hesap özeti kartı. Kartın tüm durumu VM'deki <see cref="HesapOzetiGorunumu"/>'ndadır — burada
/// yalnızca tarih seçicinin VM ile iki yönlü eşlenmesi olur.
/// </summary>
public sealed partial class HesapOzetiKarti : UserControl
{
    /// <summary>Program içi güncellemede seçici yankısı yeniden VM'ye dönmesin.</summary>
    private bool _dolduruluyor;

    public HesapOzetiKarti() => this.InitializeComponent();

    // ── Bağımlılık özelliği ─────────────────────────────────────────────────────

    public static readonly DependencyProperty KartProperty =
        DependencyProperty.Register(nameof(Kart), typeof(HesapOzetiGorunumu),
            typeof(HesapOzetiKarti), new PropertyMetadata(null, KartDegisti));

    public HesapOzetiGorunumu? Kart
    {
        get => (HesapOzetiGorunumu?)GetValue(KartProperty);
        set => SetValue(KartProperty, value);
    }

    private static void KartDegisti(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var kart = (HesapOzetiKarti)d;
        // Unsubscribe the old VM so it stops driving this picker after being replaced.
        if (e.OldValue is HesapOzetiGorunumu eskiVm)
            eskiVm.PropertyChanged -= kart.KartOzelligiDegisti;
        if (e.NewValue is HesapOzetiGorunumu yeniVm)
        {
            yeniVm.PropertyChanged += kart.KartOzelligiDegisti;
            // Sync right away so the picker shows the new VM's day. A null new value leaves the
            // picker as it was.
            kart.SeciciyiEsle();
        }
    }

    /// <summary>Tarih VM'de değişirse seçici güncellenir. Seçici zaten aynı değerdeyse
    /// YAZILMAZ.</summary>
    private void KartOzelligiDegisti(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(HesapOzetiGorunumu.FiltreGunu)) SeciciyiEsle();
    }

    private void SeciciyiEsle()
    {
        var gun = Kart?.FiltreGunu;
        DateOnly? mevcut = FiltreSecici.Date is { } dto
            ? DateOnly.FromDateTime(dto.Date) : null;
        // Nothing is written when the picker already shows the same day, so no extra DateChanged
        // fires. Both sides null also counts as equal.
        if (mevcut == gun) return;
        // This flag makes Tarih_Degisti ignore the change this write raises, so the value does not
        // echo back to the VM. The finally block clears it even if the assignment throws.
        _dolduruluyor = true;
        try
        {
            // The day is set as local midnight, so the picker shows the same day. Only the date
            // part is read back, so the offset never changes the filter.
            FiltreSecici.Date = gun is { } g
                ? new DateTimeOffset(g.ToDateTime(TimeOnly.MinValue))
                : null;
        }
        finally { _dolduruluyor = false; }
    }

    // ── Seçici (sessiz hata) ────────────────────────────────────────────────────

    private void Tarih_Degisti(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        // Errors are reported silently instead of leaving the event handler.
        try
        {
            // Skip changes made by SeciciyiEsle, and changes made while no VM is attached.
            if (_dolduruluyor || Kart is not { } kart) return;
            // Clearing the picker sets the filter to null, which removes the date filter.
            kart.FiltreGunu = args.NewDate is { } d ? DateOnly.FromDateTime(d.Date) : null;
        }
        catch (Exception ex) { HataBildir.Sessiz(ex); }
    }
}
