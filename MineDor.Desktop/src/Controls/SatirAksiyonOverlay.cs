/*
 * Positions a floating action panel beside the selected row of a list control by writing X/Y
 * offsets into a TranslateTransform. The panel sits on a containing element rather than inside the
 * row. The abstract base owns the selection and the placement math in Konumla. Subclasses for
 * DataGrid and ListView supply the row's top and height, the table's right edge and a header
 * height. Placement is recomputed when the selection is set and on size changes of the overlay,
 * the container and the list. Scroll hooks are found by walking the visual tree after Loaded. The
 * overlay is collapsed whenever the row cannot be measured or lies outside the visible band.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using CommunityToolkit.WinUI.UI.Controls;
using Windows.Foundation;

namespace MineDor.Desktop.Controls;

/// <summary>
/// DataGrid ve ListView için ortak aksiyon menüsü katmanı. Overlay satırın DIŞINDA, kapsayan
/// bir eleman üzerinde duruyor ve seçili öğenin satırının dikey aralığına çekiliyor.
/// </summary>
public abstract class SatirAksiyonOverlay
{
    private readonly TranslateTransform _donusum;
    protected FrameworkElement Kapsayan { get; }
    protected FrameworkElement Overlay { get; }
    /// <summary>
    /// Only the DataGrid subclass compares the selected item by reference, so for it an equal but
    /// distinct object does not match the row.
    /// </summary>
    protected object? Secili { get; private set; }

    // Konum, overlay'in TranslateTransform'una yazılıyor.
    protected SatirAksiyonOverlay(FrameworkElement kapsayan, FrameworkElement overlay, TranslateTransform donusum)
    {
        Kapsayan = kapsayan;
        Overlay = overlay;
        _donusum = donusum;

        // The overlay's own size feeds the edge clamp and the vertical centering, and the
        // container's size bounds the visible band, so either change re-runs placement.
        Overlay.SizeChanged += (_, _) => Konumla();
        Kapsayan.SizeChanged += (_, _) => Konumla();
    }

    /// <summary>Seçili (kalem/teklif vb.) satırı ayarlar; null verilirse overlay gizlenir.</summary>
    public void SecimiAyarla(object? secili)
    {
        Secili = secili;
        // Repositions immediately. A null selection hits the first early exit in Konumla and
        // collapses the overlay.
        Konumla();
    }

    /// <summary>
    /// Layout ve visual tree'nin kurulmasını bekleyip tekrar konumla.
    /// </summary>
    protected void KonumlaGecikmeli()
    {
        // Queued on the dispatcher so placement runs after the current event, for example after a
        // newly loaded row has been arranged.
        Overlay.DispatcherQueue.TryEnqueue(Konumla);
    }

    /// <summary>
    /// Seçili satırı ölçüp overlay'i tablonun sağ kenarının yanına, satırın dikey ortasına hizalar.
    /// Satır görünmüyorsa overlay gizlenir.
    /// </summary>
    public void Konumla()
    {
        // Collapses when there is no selection, when the row cannot be measured, or when the table
        // edge is still 0 before layout.
        if (Secili == null || !SatirDikdortgeniAl(out double ust, out double yuk) ||
            yuk <= 0 || TabloSagKenari <= 0)
        {
            Overlay.Visibility = Visibility.Collapsed;
            return;
        }

        // Satır başlığın altında kaldıysa ya da kapsayanın altına kaydıysa gösterme.
        double baslikYuk = BaslikYuksekligi;
        // Example with a header of 36: a row at top 0 with height 37 ends at 37, which is not
        // above 37, so it is hidden because it sits entirely under the header. The +1 tolerates a
        // one-pixel overlap. A row whose top is at or past the container's height has scrolled out
        // below it.
        if (ust + yuk <= baslikYuk + 1 || ust >= Kapsayan.ActualHeight)
        {
            Overlay.Visibility = Visibility.Collapsed;
            return;
        }

        double overlayAktifGenislik = Overlay.ActualWidth;
        // The preferred spot is 8px to the right of the table's right edge.
        double entegreSagKenar = TabloSagKenari + 8;

        double x = entegreSagKenar;

        // Kapsayanın sağından taşıyorsa içeri çek; ekrandan asla çıkma.
        if (overlayAktifGenislik > 0)
        {
            // Example: table edge 600, container width 700 and overlay width 120 give a preferred
            // X of 608 and a limit of 700 − 120 − 4 = 576, so X becomes 576. If the overlay width
            // is still 0, the preferred X is used, and the overlay's SizeChanged handler
            // repositions it once measured.
            double enSagX = Kapsayan.ActualWidth - overlayAktifGenislik - 4;
            if (entegreSagKenar > enSagX)
                x = Math.Max(0, enSagX);
        }

        _donusum.X = x;
        // Centers the overlay on the row. For a row at top 100 with height 40 and an overlay
        // height of 32, Y = 100 + (40 − 32) / 2 = 104.
        _donusum.Y = ust + (yuk - OverlayYuksekligi) / 2;
        Overlay.Visibility = Visibility.Visible;
    }

    protected abstract bool SatirDikdortgeniAl(out double ust, out double yuk);
    protected abstract double TabloSagKenari { get; }

    /// <summary>Tablo başlık yüksekliği — overlay en az bunun altında olmalı (kolon başlığı
    /// overlay tarafından ele geçirilmesin diye).</summary>
    protected abstract double BaslikYuksekligi { get; }

    /// <summary>
    /// An explicitly set Height is preferred, and NaN means none is set, so the measured height is
    /// used instead.
    /// </summary>
    private double OverlayYuksekligi
        => double.IsNaN(Overlay.Height) ? Overlay.ActualHeight : Overlay.Height;

    /// <summary>Görsel ağacı derinlikten taramak için yardımcı.</summary>
    protected static T? AraTip<T>(DependencyObject root, Func<T, bool>? kosul = null) where T : class
    {
        // Depth-first pre-order search: each child is tested before its descendants, and the first
        // match in that order wins. It returns null when nothing under root matches, for example
        // before the control's template is applied.
        int n = VisualTreeHelper.GetChildrenCount(root);
        for (int i = 0; i < n; i++)
        {
            var child = VisualTreeHelper.GetChild(root, i);
            if (child is T match && (kosul == null || kosul(match)))
                return match;
            var bulunan = AraTip<T>(child, kosul);
            if (bulunan != null)
                return bulunan;
        }
        return null;
    }

    /// <summary>Görsel ağacı tip adına göre taramak için yardımcı.</summary>
    protected static FrameworkElement? AraAd(DependencyObject root, string tipAdi)
    {
        int n = VisualTreeHelper.GetChildrenCount(root);
        for (int i = 0; i < n; i++)
        {
            var child = VisualTreeHelper.GetChild(root, i);
            // Matches only the exact short runtime type name, without namespace.
            if (child is FrameworkElement fe && child.GetType().Name == tipAdi) return fe;
            var bulunan = AraAd(child, tipAdi);
            if (bulunan != null) return bulunan;
        }
        return null;
    }
}

/// <summary>DataGrid satır aksiyon overlay'i.</summary>
public sealed class DataGridSatirAksiyonOverlay : SatirAksiyonOverlay
{
    private readonly DataGrid _grid;
    private ScrollBar? _dikeyScroll;
    private double _baslikYuk;
    /// <summary>
    /// Maps each realized row's data item to its DataGridRow by reference identity, so items that
    /// override Equals still map one-to-one. Entries are added on LoadingRow and removed on
    /// UnloadingRow, so only realized rows are present.
    /// </summary>
    private readonly Dictionary<object, DataGridRow> _harita
        = new(ReferenceEqualityComparer.Instance);

    public DataGridSatirAksiyonOverlay(DataGrid grid, FrameworkElement kapsayan,
        FrameworkElement overlay, TranslateTransform donusum)
        : base(kapsayan, overlay, donusum)
    {
        _grid = grid;
        _grid.LoadingRow += OnLoadingRow;
        _grid.UnloadingRow += OnUnloadingRow;
        _grid.SizeChanged += (_, _) => Konumla();
        _grid.Loaded += (_, _) => ScrollBarBagla();
    }

    private void OnLoadingRow(object? sender, DataGridRowEventArgs e)
    {
        // Tried on every loaded row until the vertical scrollbar is found, because it may not
        // exist yet when Loaded fires.
        ScrollBarBagla();
        // A recycled row raises LoadingRow again with its new DataContext, and the indexer
        // overwrites any previous entry for that item.
        if (e.Row.DataContext is { } item)
            _harita[item] = e.Row;

        // Deferred because the row is not yet arranged when LoadingRow fires, so measuring it now
        // could give zero or stale geometry.
        if (ReferenceEquals(e.Row.DataContext, Secili))
            KonumlaGecikmeli();
    }

    private void OnUnloadingRow(object? sender, DataGridRowEventArgs e)
    {
        if (e.Row.DataContext is { } item)
            _harita.Remove(item);

        // The entry has just been removed, so the lookup in SatirDikdortgeniAl fails and Konumla
        // collapses the overlay.
        if (ReferenceEquals(e.Row.DataContext, Secili))
            Konumla(); // satır kaldırıldı → overlay gizlenir
    }

    protected override bool SatirDikdortgeniAl(out double ust, out double yuk)
    {
        ust = 0;
        yuk = 0;
        if (Secili == null || !_harita.TryGetValue(Secili, out var row) || row.ActualHeight <= 0)
            return false;

        // The row's top in Kapsayan's coordinate space, the same space Konumla compares against
        // Kapsayan's height.
        ust = row.TransformToVisual(Kapsayan).TransformPoint(new Point(0, 0)).Y;
        // Yükseklik: yalnız hücre alanı (DataGridCellsPresenter); bulunamazsa satırın kendisi.
        var cells = AraAd(row, "DataGridCellsPresenter");
        // Prefers the cells presenter's height so parts of the row outside it do not shift the
        // vertical centering.
        yuk = cells != null && cells.ActualHeight > 0 ? cells.ActualHeight : row.ActualHeight;
        return true;
    }

    protected override double TabloSagKenari => _grid.ActualWidth;
    protected override double BaslikYuksekligi
    {
        get
        {
            // Caches the first positive measurement. Until then 36 is returned but not cached, so
            // the tree search repeats on later calls.
            if (_baslikYuk > 0) return _baslikYuk;
            // DataGrid sütun başlığı presenter'ının yüksekliği (bulununca önbelleğe alınır).
            var header = AraAd(_grid, "DataGridColumnHeadersPresenter");
            if (header != null && header.ActualHeight > 0)
                _baslikYuk = header.ActualHeight;
            return _baslikYuk > 0 ? _baslikYuk : 36;
        }
    }

    private void ScrollBarBagla()
    {
        // The guard keeps the handler attached at most once despite repeated calls from
        // LoadingRow.
        if (_dikeyScroll != null) return;
        _dikeyScroll = AraTip<ScrollBar>(_grid, b => b.Orientation == Orientation.Vertical);
        if (_dikeyScroll == null) return;
        // Scrolling moves rows without resizing anything, so this hook keeps the overlay following
        // its row. It is deferred so rows realized by the scroll are laid out first.
        _dikeyScroll.ValueChanged += (_, _) => KonumlaGecikmeli();
    }
}

/// <summary>ListView satır aksiyon overlay'i.</summary>
public sealed class ListViewSatirAksiyonOverlay : SatirAksiyonOverlay
{
    private readonly ListView _list;
    private readonly Func<double> _tabloSagSaglayici;
    private ScrollViewer? _scrollViewer;

    public ListViewSatirAksiyonOverlay(ListView list, FrameworkElement kapsayan,
        FrameworkElement overlay, TranslateTransform donusum, Func<double> tabloSagSaglayici)
        : base(kapsayan, overlay, donusum)
    {
        _list = list;
        _tabloSagSaglayici = tabloSagSaglayici;
        _list.SizeChanged += (_, _) => Konumla();
        _list.Loaded += (_, _) => ScrollViewerBagla();
    }

    protected override bool SatirDikdortgeniAl(out double ust, out double yuk)
    {
        ust = 0;
        yuk = 0;
        // ContainerFromItem yields no ListViewItem for an item whose container is not realized,
        // for example one scrolled away under virtualization, and the overlay is then hidden.
        if (Secili == null
            || _list.ContainerFromItem(Secili) is not ListViewItem item
            || item.ActualHeight <= 0)
            return false;

        ust = item.TransformToVisual(Kapsayan).TransformPoint(new Point(0, 0)).Y;
        yuk = item.ActualHeight;
        return true;
    }

    /// <summary>
    /// Evaluated through the caller's function on every placement, so the edge can follow any
    /// layout the caller tracks.
    /// </summary>
    protected override double TabloSagKenari => _tabloSagSaglayici();
    /// <summary>
    /// With no header, Konumla only hides a row whose bottom is at or above 1.
    /// </summary>
    protected override double BaslikYuksekligi => 0;

    private void ScrollViewerBagla()
    {
        if (_scrollViewer != null) return;
        // ListView ControlTemplate'ında kendi ScrollViewer'ı var
        _scrollViewer = AraTip<ScrollViewer>(_list);
        if (_scrollViewer == null) return;
        // Unlike the DataGrid scrollbar hook, this repositions synchronously on ViewChanged.
        _scrollViewer.ViewChanged += (_, _) => Konumla();
    }
}
