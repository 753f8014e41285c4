using CommunityToolkit.Mvvm.ComponentModel;

namespace MineDor.Desktop.ViewModels;

/// <summary>Durum filtresi için bir CheckBox'ın ViewModel'i.</summary>
public sealed partial class DurumSecim : ObservableObject
{
    public DurumSecim(int sonpoz, string label, bool isChecked)
    {
        Sonpoz = sonpoz;
        Label = label;
        Checked = isChecked;
    }

    /// <summary>Bu kutucuğun temsil ettiği durum pozisyonu.</summary>
    public int Sonpoz { get; }

    /// <summary>CheckBox'ın gösterdiği metin.</summary>
    public string Label { get; }

    [ObservableProperty]
    public partial bool Checked { get; set; }

    /// <summary>
    /// Yalnızca <paramref name="active"/> bu kutucuğun <see cref="Sonpoz"/> değerine eşitse
    /// işaretli kalır; null ise işaret kalkar.
    /// </summary>
    public void RefreshChecked(int? active)
    {
        // Equality with a null active value is false, so passing null always clears the box; only
        // an exact match with Sonpoz leaves it checked.
        Checked = active == Sonpoz;
    }
}
