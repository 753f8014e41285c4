using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.WinUI.Controls;

namespace MineDor.Desktop.Views;

// Left out of the build (see README): the first commit's Tile_Click of HomePage.YenilikDiyaloguVeDugmeler.cs. Its tile
// type (TileItem, NavTag), the shell (App.Shell, NavigateToGenericList) and the command palette
// (OpenCommandPaletteAsync) stand nowhere in the project, and no XAML wires it; the home tiles are
// handled by Kart_ItemClick (HomePage.GuncellemeVeKartlar) over Models.HomeTile.
public sealed partial class HomePage : Page
{
    private async void Tile_Click(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is not TileItem tile) return;

        // Special tags are handled here and return early; every other tag is treated as a generic
        // list key and passed to the shell.
        switch (tile.NavTag)
        {
            case "logout":
                // Reuses the button handlers so tile and header actions run the same logout path.
                // The handlers are async void, so they are not awaited and this method returns
                // right away.
                LogoutButton_Click(this, new RoutedEventArgs());
                return;
            case "forget":
                ForgetButton_Click(this, new RoutedEventArgs());
                return;
            case "command":
                await ViewModel.OpenCommandPaletteAsync();
                return;
        }
        App.Shell?.NavigateToGenericList(tile.NavTag);
    }
}
