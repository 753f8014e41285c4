// Stand-in for the CommunityToolkit DataGrid: a row (the container of one item) and its event args.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using CommunityToolkit.WinUI.UI.Controls.Primitives;

namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>One row of a <see cref="DataGrid"/>; its DataContext is the item it shows.
/// Rows are recycled: LoadingRow/UnloadingRow tell when a row takes up or gives up an item.</summary>
public class DataGridRow : ListViewItem
{
    public DataGridRow()
    {
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        VerticalContentAlignment = VerticalAlignment.Stretch;
        Padding = new Thickness(0);
        Margin = new Thickness(0);
        MinHeight = 32;
    }

    /// <summary>Layout version of the grid the cells were built for.</summary>
    internal int Version { get; set; } = -1;
    internal Grid? Root { get; set; }
    internal DataGridCellsPresenter? Cells { get; set; }
    internal FrameworkElement? Details { get; set; }
}

/// <summary>Data for the LoadingRow and UnloadingRow events.</summary>
public class DataGridRowEventArgs : EventArgs
{
    public DataGridRowEventArgs(DataGridRow dataGridRow)
    {
        Row = dataGridRow;
    }

    public DataGridRow Row { get; }
}

/// <summary>The list that holds the rows of a <see cref="DataGrid"/>; its containers are <see cref="DataGridRow"/>s.</summary>
internal sealed class DataGridRowsList : ListView
{
    private readonly DataGrid _owner;

    public DataGridRowsList(DataGrid owner)
    {
        _owner = owner;
    }

    protected override DependencyObject GetContainerForItemOverride() => new DataGridRow();

    protected override bool IsItemItsOwnContainerOverride(object item) => item is DataGridRow;

    protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
    {
        base.PrepareContainerForItemOverride(element, item);
        if (element is DataGridRow row)
            _owner.PrepareRow(row, item);
    }

    protected override void ClearContainerForItemOverride(DependencyObject element, object item)
    {
        if (element is DataGridRow row)
            _owner.ClearRow(row);
        base.ClearContainerForItemOverride(element, item);
    }
}
