using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Patron;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>
/// Grafiklerin ortak tabanı: her özellik değişiminde içerik yeniden kurulur; kurulum
/// denetimin kuyruğuna bir kez planlanır. Çağıran çizim örneğinin hangi iş parçacığında
/// kurulduğunu bilmez ve bilmek zorunda da değildir.
/// </summary>
public abstract class GrafikTabani : UserControl
{
    public static readonly DependencyProperty BaslikProperty =
        DependencyProperty.Register(nameof(Baslik), typeof(string), typeof(GrafikTabani),
            new PropertyMetadata(string.Empty, Degisti));

    public static readonly DependencyProperty AciklamaProperty =
        DependencyProperty.Register(nameof(Aciklama), typeof(string), typeof(GrafikTabani),
            new PropertyMetadata(null, Degisti));

    public static readonly DependencyProperty TabloProperty =
        DependencyProperty.Register(nameof(Tablo), typeof(TabloModu), typeof(GrafikTabani),
            new PropertyMetadata(TabloModu.Gizli, Degisti));

    /// <summary>
    /// Değerlerin tam biçimi. Verilmezse TL biçimi kullanılır.
    /// </summary>
    public static readonly DependencyProperty TamBicimProperty =
        DependencyProperty.Register(nameof(TamBicim), typeof(Func<double, string>),
            typeof(GrafikTabani), new PropertyMetadata(null, Degisti));

    public static readonly DependencyProperty BosMetinProperty =
        DependencyProperty.Register(nameof(BosMetin), typeof(string), typeof(GrafikTabani),
            new PropertyMetadata(null, Degisti));

    private readonly StackPanel _kok = new();
    private bool _planli;

    protected GrafikTabani()
    {
        IsTabStop = false;
        Content = _kok;
    }

    public string Baslik
    {
        get => (string)GetValue(BaslikProperty);
        set => SetValue(BaslikProperty, value);
    }

    public string? Aciklama
    {
        get => (string?)GetValue(AciklamaProperty);
        set => SetValue(AciklamaProperty, value);
    }

    public TabloModu Tablo
    {
        get => (TabloModu)GetValue(TabloProperty);
        set => SetValue(TabloProperty, value);
    }

    public Func<double, string>? TamBicim
    {
        get => (Func<double, string>?)GetValue(TamBicimProperty);
        set => SetValue(TamBicimProperty, value);
    }

    public string? BosMetin
    {
        get => (string?)GetValue(BosMetinProperty);
        set => SetValue(BosMetinProperty, value);
    }

    /// <summary>Her sınıfın kendi, aksiyon veren cümlesi; çağıran <see cref="BosMetin"/> ile değiştirebilir.</summary>
    protected abstract string VarsayilanBosMetin { get; }

    protected string BosCumlesi
        => string.IsNullOrWhiteSpace(BosMetin) ? VarsayilanBosMetin : BosMetin!;

    /// <summary>Çağıranın verdiği biçim; verilmemişse TL biçimi.</summary>
    protected Func<double, string> TamBicimVeya
        => TamBicim ?? (static d => PatronSayi.TlFormat(d, false));

    protected static void Degisti(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((GrafikTabani)d).KurmayiPlanla();

    protected void KurmayiPlanla()
    {
        // Several property changes in one pass collapse into a single rebuild; the flag stays set
        // until the queued callback runs.
        if (_planli)
            return;
        _planli = true;

        var kuyruk = DispatcherQueue;
        // TryEnqueue can fail or the queue can be null; both cases fall through to the synchronous
        // branch below.
        if (kuyruk?.TryEnqueue(() =>
            {
                // The flag is cleared before building, so a property change made during Kur
                // schedules a fresh rebuild instead of being dropped.
                _planli = false;
                KurGuvenli();
            }) != true)
        {
            // Kuyruk yok ya da kapanmış: eşzamanlı kur.
            _planli = false;
            KurGuvenli();
        }
    }

    private void KurGuvenli()
    {
        try
        {
            // Kur always receives an emptied panel; if it throws partway, the panel keeps whatever
            // it had built up to that point.
            _kok.Children.Clear();
            Kur(_kok);
        }
        catch (Exception)
        {
            // Çizim hatası yalnız bu denetimin içinde kalır.
        }
    }

    /// <summary>Denetimin içeriğini boşaltılmış <paramref name="kok"/> içine kurar.</summary>
    protected abstract void Kur(StackPanel kok);
}
