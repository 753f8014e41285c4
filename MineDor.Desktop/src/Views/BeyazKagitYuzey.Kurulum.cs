/*
 * Sets up the white-paper surface. The full constructor parses the document date, gathers its
 * named elements into one bindings object, subscribes to the view model and refreshes once. Each
 * view model change is moved onto the UI thread, refreshes every view and raises YazmaBasladi or
 * YazmaBitti when Kaydediliyor flips. Kapat detaches the surface, and any notifications that
 * arrive after it are ignored.
 */
using System.ComponentModel;
using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using MineDor.Desktop.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl
{
    public BeyazKagitYuzey()
    {
        InitializeComponent();
    }

    /// <summary>Kâğıdın görünüm modeli; yüzey onu <see cref="FiyatlandirmaPage"/>'den alır.</summary>
    public FiyatlandirmaViewModel Vm { get; } = null!;

    /// <summary>Kâğıt Mikro'ya yazılmaya başladı (Kaydediliyor true oldu).</summary>
    public event EventHandler? YazmaBasladi;

    /// <summary>Yazma bitti (Kaydediliyor false oldu).</summary>
    public event EventHandler? YazmaBitti;

    /// <summary>GİB gönderimi bitti; sayfa sıradaki kâğıda geçebilir.</summary>
    public event EventHandler? GibGonderimBitti;

    /// <summary>Belgenin tarihi (künyede gösterilir); ayrıştırılamazsa null.</summary>
    private DateTime? BelgeTarih { get; }

    private readonly YuzeyBaglamalari _baglamalar = null!;
    private Storyboard? _fiyatsizVurgu;
    private DispatcherTimer? _uzunBasmaSayaci;
    private bool _uzunBasmaTetiklendi;
    private bool _yaziyor;
    private bool _kapandi;

    public BeyazKagitYuzey(FiyatlamaDetayArg arg, FiyatlandirmaViewModel vm) : this()
    {
        Vm = vm;
        // Invariant culture is tried first and tr-TR second; if neither parses the string,
        // BelgeTarih stays null.
        BelgeTarih = DateTime.TryParse(arg.Tarih, CultureInfo.InvariantCulture, DateTimeStyles.None, out var t)
            ? t
            : DateTime.TryParse(arg.Tarih, CultureInfo.GetCultureInfo("tr-TR"), DateTimeStyles.None, out t) ? t : null;

        KagitBaglariniKur();
        SabitRenkleriUygula();
        // Collects the named XAML elements so that Guncelle can refresh them all together from the
        // view model.
        _baglamalar = new YuzeyBaglamalari
        {
            IlkYuklemeHalkasi = IlkYuklemeHalkasi,
            SatirListesi = SatirListesi,
            OzetSatirListesi = OzetSatirListesi,
            DuzenleyenBandi = DuzenleyenBandi,
            TevkifatEtiketIzgarasi = TevkifatEtiketIzgarasi,
            TevkifatDegerIzgarasi = TevkifatDegerIzgarasi,
            SonrakiBakiyeMetni = sonrakiBakiyeMetni,
            OncekiBakiyeMetni = oncekiBakiyeMetni,
            OrjGenelToplamEtiketi = OrjGenelToplamEtiketi,
            OrjGenelToplamMetni = orjGenelToplamMetni,
            KaynakIrsaliyeMetni = kaynakIrsaliyeMetni,
            CariNotBandi = CariNotBandi,
            PlasiyerMetni = kartPlasiyerMetni,
            KunyeTarihMetni = kunyeTarihMetni,
            IadeFaturasiRozeti = IadeFaturasiRozeti,
            BaglantiSartiEkleDugmesi = BaglantiSartiEkleDugmesi,
            IadeReferansDugmesi = IadeReferansDugmesi,
            IadeReferansSaltMetni = IadeReferansSaltMetni,
            IadeReferansEksikSimgesi = IadeReferansEksikSimgesi,
            GrRozeti = GrRozeti,
        };
        // Subscribes only after _baglamalar is built, because the handler calls GorunumleriYenile,
        // which uses it.
        Vm.PropertyChanged += Vm_PropertyChanged;
        // No change event has fired yet, so the surface fills its views once here.
        GorunumleriYenile();
    }

    private void GorunumleriYenile()
    {
        VmGorunumleriniUygula();
        _baglamalar.Guncelle(this);
    }

    private void Vm_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Görünüm modeli arka planda da değişebilir; yüzey UI ipliğinde tazelenir.
        if (DispatcherQueue is { HasThreadAccess: false } kuyruk)
        {
            // Re-runs the same handler on the UI thread with the same arguments, then returns so
            // the refresh isn't done off-thread.
            kuyruk.TryEnqueue(() => Vm_PropertyChanged(sender, e));
            return;
        }
        // Queued calls can arrive after Kapat, and these are dropped.
        if (_kapandi)
            return;

        GorunumleriYenile();
        // A null property name means everything changed. _yaziyor keeps the last reported state,
        // so false→true raises YazmaBasladi once and repeated true notifications raise nothing.
        if (e.PropertyName is null or nameof(FiyatlandirmaViewModel.Kaydediliyor) && Vm.Kaydediliyor != _yaziyor)
        {
            _yaziyor = Vm.Kaydediliyor;
            (_yaziyor ? YazmaBasladi : YazmaBitti)?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Açık satırları kapatır (yığında boş alana dokunulduğunda).</summary>
    public void SatirlariKapat() => Vm.SatirlariKapat();

    /// <summary>Yüzey yığından çıkarılırken görünüm modelinden ayrılır ve sayaçları durdurur.</summary>
    public void Kapat()
    {
        // Repeated calls do nothing.
        if (_kapandi)
            return;
        _kapandi = true;
        // Once unsubscribed, the view model no longer calls back into the removed surface.
        Vm.PropertyChanged -= Vm_PropertyChanged;
        UzunBasmayiDurdur();
        _fiyatsizVurgu?.Stop();
    }
}
