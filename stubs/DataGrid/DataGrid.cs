// Stand-in for the CommunityToolkit DataGrid: a header row over a ListView of rows, one cell per column.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Reflection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using CommunityToolkit.WinUI.UI.Controls.Primitives;

namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>
/// Shows the items of <see cref="ItemsSource"/> in rows and <see cref="Columns"/>. Display only:
/// cells are not edited, and columns are not sorted, resized or reordered by the user.
/// </summary>
public class DataGrid : UserControl
{
    public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
        nameof(ItemsSource), typeof(IEnumerable), typeof(DataGrid),
        new PropertyMetadata(null, (d, _) => ((DataGrid)d).OnItemsSourceChanged()));

    public static readonly DependencyProperty AutoGenerateColumnsProperty = DependencyProperty.Register(
        nameof(AutoGenerateColumns), typeof(bool), typeof(DataGrid),
        new PropertyMetadata(true, (d, _) => ((DataGrid)d).GenerateColumns()));

    /// <summary>
    /// This stub registers IsReadOnly without a change callback and never reads it, so cells are
    /// never editable; in the toolkit DataGrid, a false value lets the user edit cells.
    /// </summary>
    public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
        nameof(IsReadOnly), typeof(bool), typeof(DataGrid), new PropertyMetadata(false));

    /// <summary>
    /// This stub never reads this property, so header clicks do nothing; in the toolkit DataGrid, a
    /// true value lets a header click raise its Sorting event.
    /// </summary>
    public static readonly DependencyProperty CanUserSortColumnsProperty = DependencyProperty.Register(
        nameof(CanUserSortColumns), typeof(bool), typeof(DataGrid), new PropertyMetadata(true));

    /// <summary>
    /// This stub never reads this property, so column widths cannot be dragged; in the toolkit
    /// DataGrid, a true value lets the user resize columns at the header edges.
    /// </summary>
    public static readonly DependencyProperty CanUserResizeColumnsProperty = DependencyProperty.Register(
        nameof(CanUserResizeColumns), typeof(bool), typeof(DataGrid), new PropertyMetadata(true));

    /// <summary>
    /// This stub never reads this property, so column order is fixed; in the toolkit DataGrid, a
    /// true value lets the user drag headers to reorder columns.
    /// </summary>
    public static readonly DependencyProperty CanUserReorderColumnsProperty = DependencyProperty.Register(
        nameof(CanUserReorderColumns), typeof(bool), typeof(DataGrid), new PropertyMetadata(true));

    public static readonly DependencyProperty GridLinesVisibilityProperty = DependencyProperty.Register(
        nameof(GridLinesVisibility), typeof(DataGridGridLinesVisibility), typeof(DataGrid),
        new PropertyMetadata(DataGridGridLinesVisibility.None, (d, _) => ((DataGrid)d).RebuildLayout()));

    public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register(
        nameof(SelectionMode), typeof(DataGridSelectionMode), typeof(DataGrid),
        new PropertyMetadata(DataGridSelectionMode.Extended, (d, _) => ((DataGrid)d).OnSelectionModeChanged()));

    public static readonly DependencyProperty ColumnHeaderStyleProperty = DependencyProperty.Register(
        nameof(ColumnHeaderStyle), typeof(Style), typeof(DataGrid),
        new PropertyMetadata(null, (d, _) => ((DataGrid)d).RebuildLayout()));

    public static readonly DependencyProperty RowDetailsTemplateProperty = DependencyProperty.Register(
        nameof(RowDetailsTemplate), typeof(DataTemplate), typeof(DataGrid),
        new PropertyMetadata(null, (d, _) => ((DataGrid)d).RebuildLayout()));

    public static readonly DependencyProperty RowDetailsVisibilityModeProperty = DependencyProperty.Register(
        nameof(RowDetailsVisibilityMode), typeof(DataGridRowDetailsVisibilityMode), typeof(DataGrid),
        new PropertyMetadata(DataGridRowDetailsVisibilityMode.VisibleWhenSelected, (d, _) => ((DataGrid)d).UpdateAllDetails()));

    public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
        nameof(SelectedItem), typeof(object), typeof(DataGrid),
        new PropertyMetadata(null, (d, e) => ((DataGrid)d).OnSelectedItemChanged(e.NewValue)));

    private readonly DataGridColumnHeadersPresenter _headers = new();
    private readonly DataGridRowsList _rows;
    private readonly HashSet<DataGridRow> _realizedRows = new();
    private readonly List<object> _selectedItems = new();
    private int _layoutVersion;
    private bool _suspendLayout;
    private bool _syncingSelection;

    public DataGrid()
    {
        Columns = new ObservableCollection<DataGridColumn>();
        Columns.CollectionChanged += OnColumnsChanged;

        _rows = new DataGridRowsList(this) { SelectionMode = ListViewSelectionMode.Extended };
        _rows.SelectionChanged += OnRowsSelectionChanged;

        var root = new Grid();
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        Grid.SetRow(_rows, 1);
        root.Children.Add(_headers);
        root.Children.Add(_rows);
        Content = root;
    }

    public IEnumerable? ItemsSource
    {
        get => (IEnumerable?)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    /// <summary>When true, a column is made for each public property of the items (after the given columns).</summary>
    public bool AutoGenerateColumns
    {
        get => (bool)GetValue(AutoGenerateColumnsProperty);
        set => SetValue(AutoGenerateColumnsProperty, value);
    }

    public bool IsReadOnly
    {
        get => (bool)GetValue(IsReadOnlyProperty);
        set => SetValue(IsReadOnlyProperty, value);
    }

    public bool CanUserSortColumns
    {
        get => (bool)GetValue(CanUserSortColumnsProperty);
        set => SetValue(CanUserSortColumnsProperty, value);
    }

    public bool CanUserResizeColumns
    {
        get => (bool)GetValue(CanUserResizeColumnsProperty);
        set => SetValue(CanUserResizeColumnsProperty, value);
    }

    public bool CanUserReorderColumns
    {
        get => (bool)GetValue(CanUserReorderColumnsProperty);
        set => SetValue(CanUserReorderColumnsProperty, value);
    }

    public DataGridGridLinesVisibility GridLinesVisibility
    {
        get => (DataGridGridLinesVisibility)GetValue(GridLinesVisibilityProperty);
        set => SetValue(GridLinesVisibilityProperty, value);
    }

    public DataGridSelectionMode SelectionMode
    {
        get => (DataGridSelectionMode)GetValue(SelectionModeProperty);
        set => SetValue(SelectionModeProperty, value);
    }

    /// <summary>Style of each <see cref="DataGridColumnHeader"/>.</summary>
    public Style? ColumnHeaderStyle
    {
        get => (Style?)GetValue(ColumnHeaderStyleProperty);
        set => SetValue(ColumnHeaderStyleProperty, value);
    }

    /// <summary>Shown under a row's cells, as <see cref="RowDetailsVisibilityMode"/> says.</summary>
    public DataTemplate? RowDetailsTemplate
    {
        get => (DataTemplate?)GetValue(RowDetailsTemplateProperty);
        set => SetValue(RowDetailsTemplateProperty, value);
    }

    public DataGridRowDetailsVisibilityMode RowDetailsVisibilityMode
    {
        get => (DataGridRowDetailsVisibilityMode)GetValue(RowDetailsVisibilityModeProperty);
        set => SetValue(RowDetailsVisibilityModeProperty, value);
    }

    public object? SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    /// <summary>The selected items (kept in step with the rows' selection).</summary>
    public IList SelectedItems => _selectedItems;

    public ObservableCollection<DataGridColumn> Columns { get; }

    /// <summary>A row takes up an item (new or recycled row), before it is shown.</summary>
    public event EventHandler<DataGridRowEventArgs>? LoadingRow;

    /// <summary>A row gives up its item (scrolled away, recycled or removed).</summary>
    public event EventHandler<DataGridRowEventArgs>? UnloadingRow;

    public event SelectionChangedEventHandler? SelectionChanged;

    /// <summary>Scrolls until the item's row is in view; the column is not used (no horizontal scrolling).</summary>
    public void ScrollIntoView(object item, DataGridColumn? column)
    {
        // The toolkit DataGrid also scrolls horizontally to bring the given column into view,
        // while this stub only scrolls the row's item vertically.
        if (item is not null)
            _rows.ScrollIntoView(item);
    }

    // ---------- rows ----------

    internal void PrepareRow(DataGridRow row, object item)
    {
        row.DataContext = item;
        if (row.Version != _layoutVersion || row.Root is null)
            BuildRow(row);
        // The list has set the item itself as Content; the row shows its cells instead.
        row.Content = row.Root;
        _realizedRows.Add(row);
        UpdateDetails(row);
        LoadingRow?.Invoke(this, new DataGridRowEventArgs(row));
    }

    internal void ClearRow(DataGridRow row)
    {
        UnloadingRow?.Invoke(this, new DataGridRowEventArgs(row));
        _realizedRows.Remove(row);
    }

    private void BuildRow(DataGridRow row)
    {
        var lines = GridLinesVisibility;
        var cells = new DataGridCellsPresenter();
        if (lines is DataGridGridLinesVisibility.Horizontal or DataGridGridLinesVisibility.All)
        {
            cells.BorderThickness = new Thickness(0, 0, 0, 1);
            cells.BorderBrush = LineBrush();
        }

        for (int i = 0; i < Columns.Count; i++)
        {
            var column = Columns[i];
            cells.ColumnDefinitions.Add(ColumnDefinitionFor(column));
            var cell = new Border
            {
                Child = column.GenerateElement(),
                Visibility = column.Visibility,
            };
            if (lines is DataGridGridLinesVisibility.Vertical or DataGridGridLinesVisibility.All)
            {
                cell.BorderThickness = new Thickness(0, 0, 1, 0);
                cell.BorderBrush = LineBrush();
            }
            Grid.SetColumn(cell, i);
            cell.SizeChanged += (_, _) => OnCellSized(column, cell);
            cells.Children.Add(cell);
        }

        var root = new Grid();
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.Children.Add(cells);

        FrameworkElement? details = RowDetailsTemplate?.LoadContent() as FrameworkElement;
        if (details is not null)
        {
            Grid.SetRow(details, 1);
            root.Children.Add(details);
        }

        row.Root = root;
        row.Cells = cells;
        row.Details = details;
        row.Version = _layoutVersion;
    }

    private void UpdateDetails(DataGridRow row)
    {
        if (row.Details is null)
            return;
        var mode = RowDetailsVisibilityMode;
        bool visible = mode == DataGridRowDetailsVisibilityMode.Visible
            || (mode == DataGridRowDetailsVisibilityMode.VisibleWhenSelected
                && row.DataContext is { } item && _selectedItems.Contains(item));
        row.Details.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
    }

    private void UpdateAllDetails()
    {
        foreach (var row in _realizedRows)
            UpdateDetails(row);
    }

    // ---------- columns and layout ----------

    private void OnColumnsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
            foreach (DataGridColumn column in e.OldItems)
                column.OwningGrid = null;
        if (e.NewItems is not null)
            foreach (DataGridColumn column in e.NewItems)
                column.OwningGrid = this;
        RebuildLayout();
    }

    /// <summary>Builds the header row again and the cells of every row on screen (columns changed).</summary>
    internal void RebuildLayout()
    {
        if (_suspendLayout)
            return;
        _layoutVersion++;
        BuildHeaders();
        foreach (var row in _realizedRows)
        {
            BuildRow(row);
            row.Content = row.Root;
            UpdateDetails(row);
        }
    }

    private void BuildHeaders()
    {
        _headers.Children.Clear();
        _headers.ColumnDefinitions.Clear();
        _headers.BorderThickness = new Thickness(0, 0, 0, 1);
        _headers.BorderBrush = LineBrush();

        for (int i = 0; i < Columns.Count; i++)
        {
            var column = Columns[i];
            _headers.ColumnDefinitions.Add(ColumnDefinitionFor(column));
            var header = new DataGridColumnHeader
            {
                Content = column.Header,
                Visibility = column.Visibility,
            };
            if (ColumnHeaderStyle is { } style)
                header.Style = style;
            Grid.SetColumn(header, i);
            header.SizeChanged += (_, _) => OnCellSized(column, header);
            column.HeaderCell = header;
            _headers.Children.Add(header);
        }
    }

    private static ColumnDefinition ColumnDefinitionFor(DataGridColumn column)
    {
        if (column.Visibility != Visibility.Visible)
            return new ColumnDefinition { Width = new GridLength(0) };
        var width = column.Width;
        if (width.IsStar)
            return new ColumnDefinition { Width = new GridLength(width.Value, GridUnitType.Star) };
        if (width.IsAbsolute)
            return new ColumnDefinition { Width = new GridLength(width.Value) };
        return new ColumnDefinition { Width = GridLength.Auto, MinWidth = column.MeasuredWidth };
    }

    /// <summary>
    /// An Auto column is as wide as its widest cell seen so far: when a cell (or the header) comes
    /// out wider, the header row and every row on screen get that width as the column's minimum.
    /// </summary>
    private void OnCellSized(DataGridColumn column, FrameworkElement cell)
    {
        if (!column.Width.IsAuto || column.Visibility != Visibility.Visible
            || cell.ActualWidth <= column.MeasuredWidth + 0.5)
            return;
        int index = Columns.IndexOf(column);
        if (index < 0)
            return;
        column.MeasuredWidth = cell.ActualWidth;
        if (index < _headers.ColumnDefinitions.Count)
            _headers.ColumnDefinitions[index].MinWidth = column.MeasuredWidth;
        foreach (var row in _realizedRows)
            if (row.Version == _layoutVersion && row.Cells is { } cells && index < cells.ColumnDefinitions.Count)
                cells.ColumnDefinitions[index].MinWidth = column.MeasuredWidth;
    }

    private Brush? LineBrush()
        => Application.Current?.Resources.TryGetValue("DividerStrokeColorDefaultBrush", out var brush) == true
            ? brush as Brush
            : null;

    // ---------- items ----------

    private void OnItemsSourceChanged()
    {
        foreach (var column in Columns)
            column.MeasuredWidth = 0;
        GenerateColumns();
        _rows.ItemsSource = ItemsSource;
    }

    /// <summary>
    /// AutoGenerateColumns: one column per public readable property of the item type (check box for
    /// bool, text otherwise), header = property name, after the columns given in XAML.
    /// </summary>
    private void GenerateColumns()
    {
        _suspendLayout = true;
        try
        {
            for (int i = Columns.Count - 1; i >= 0; i--)
                if (Columns[i].IsAutoGenerated)
                    Columns.RemoveAt(i);

            if (AutoGenerateColumns && ItemType(ItemsSource) is { } type)
            {
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (!property.CanRead || property.GetIndexParameters().Length > 0)
                        continue;
                    DataGridBoundColumn column = property.PropertyType == typeof(bool) || property.PropertyType == typeof(bool?)
                        ? new DataGridCheckBoxColumn()
                        : new DataGridTextColumn();
                    column.Header = property.Name;
                    column.Binding = new Binding { Path = new PropertyPath(property.Name) };
                    column.IsAutoGenerated = true;
                    Columns.Add(column);
                }
            }
        }
        finally
        {
            _suspendLayout = false;
        }
        RebuildLayout();
    }

    /// <summary>The item type: the T of IEnumerable&lt;T&gt;, else the type of the first item.</summary>
    private static Type? ItemType(IEnumerable? items)
    {
        if (items is null)
            return null;
        var generic = items.GetType().GetInterfaces()
            .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
        var type = generic?.GetGenericArguments()[0];
        if (type is not null && type != typeof(object))
            return type;
        foreach (var item in items)
            return item?.GetType();
        return null;
    }

    // ---------- selection ----------

    private void OnSelectionModeChanged()
        => _rows.SelectionMode = SelectionMode == DataGridSelectionMode.Single
            ? ListViewSelectionMode.Single
            : ListViewSelectionMode.Extended;

    private void OnSelectedItemChanged(object? value)
    {
        if (!_syncingSelection)
            _rows.SelectedItem = value;
    }

    private void OnRowsSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        _selectedItems.Clear();
        _selectedItems.AddRange(_rows.SelectedItems);

        _syncingSelection = true;
        try
        {
            SelectedItem = _rows.SelectedItem;
        }
        finally
        {
            _syncingSelection = false;
        }
        UpdateAllDetails();
        SelectionChanged?.Invoke(this, e);
    }
}
