// Stand-in for the CommunityToolkit DataGrid: the enums its XAML users set.
namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>Which grid lines separate the cells.</summary>
public enum DataGridGridLinesVisibility
{
    None,
    Horizontal,
    Vertical,
    All,
}

/// <summary>Single row or several rows (Ctrl/Shift) may be selected.</summary>
public enum DataGridSelectionMode
{
    Extended,
    Single,
}

/// <summary>When the row details (RowDetailsTemplate) are shown.</summary>
public enum DataGridRowDetailsVisibilityMode
{
    VisibleWhenSelected,
    Visible,
    Collapsed,
}
