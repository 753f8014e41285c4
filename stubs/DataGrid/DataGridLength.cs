// Stand-in for the CommunityToolkit DataGrid: the width of a column (Auto, *, n* or pixels).
using System.Globalization;
using Windows.Foundation.Metadata;

namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>How a <see cref="DataGridLength"/> is measured.</summary>
public enum DataGridLengthUnitType
{
    /// <summary>
    /// The toolkit's DataGridLengthUnitType also has SizeToCells and SizeToHeader. This stub has
    /// only Auto, Pixel and Star, so ConvertFromString accepts neither of those words.
    /// </summary>
    Auto,
    Pixel,
    Star,
}

/// <summary>Column width; XAML gives it as "Auto", "*", "2*" or a number of pixels.</summary>
[CreateFromString(MethodName = "CommunityToolkit.WinUI.UI.Controls.DataGridLength.ConvertFromString")]
public readonly struct DataGridLength : IEquatable<DataGridLength>
{
    public DataGridLength(double value) : this(value, DataGridLengthUnitType.Pixel) { }

    public DataGridLength(double value, DataGridLengthUnitType type)
    {
        Value = value;
        UnitType = type;
    }

    public static DataGridLength Auto => new(1, DataGridLengthUnitType.Auto);

    public double Value { get; }
    public DataGridLengthUnitType UnitType { get; }
    public bool IsAuto => UnitType == DataGridLengthUnitType.Auto;
    public bool IsAbsolute => UnitType == DataGridLengthUnitType.Pixel;
    public bool IsStar => UnitType == DataGridLengthUnitType.Star;

    /// <summary>Reads "Auto", "*", "n*" or a pixel count (invariant culture).</summary>
    public static DataGridLength ConvertFromString(string value)
    {
        var metin = (value ?? string.Empty).Trim();
        if (metin.Length == 0 || metin.Equals("Auto", StringComparison.OrdinalIgnoreCase))
            return Auto;
        if (metin.EndsWith('*'))
        {
            var sayi = metin[..^1];
            return new DataGridLength(sayi.Length == 0 ? 1 : double.Parse(sayi, CultureInfo.InvariantCulture),
                DataGridLengthUnitType.Star);
        }
        return new DataGridLength(double.Parse(metin, CultureInfo.InvariantCulture));
    }

    public bool Equals(DataGridLength other) => UnitType == other.UnitType && Value.Equals(other.Value);
    public override bool Equals(object? obj) => obj is DataGridLength other && Equals(other);
    public override int GetHashCode() => HashCode.Combine(Value, UnitType);
    public static bool operator ==(DataGridLength a, DataGridLength b) => a.Equals(b);
    public static bool operator !=(DataGridLength a, DataGridLength b) => !a.Equals(b);
}
