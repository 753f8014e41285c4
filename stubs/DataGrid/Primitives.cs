// Stand-in for the CommunityToolkit DataGrid: the header cell and the panels of header and row cells.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.UI.Controls.Primitives;

/// <summary>The header of one column; Content is the column's Header, styled by DataGrid.ColumnHeaderStyle.</summary>
public class DataGridColumnHeader : ContentControl
{
    public DataGridColumnHeader()
    {
        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;
        HorizontalContentAlignment = HorizontalAlignment.Left;
        VerticalContentAlignment = VerticalAlignment.Center;
        Padding = new Thickness(12, 0, 12, 0);
        MinHeight = 32;
        FontWeight = Microsoft.UI.Text.FontWeights.SemiBold;
    }
}

/// <summary>The header row: one <see cref="DataGridColumnHeader"/> per column.</summary>
public class DataGridColumnHeadersPresenter : Grid
{
}

/// <summary>The cells of one row: one cell per column, in the same column widths as the header row.</summary>
public class DataGridCellsPresenter : Grid
{
}
