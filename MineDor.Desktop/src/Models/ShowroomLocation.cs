/*
 * A named place whose coordinates build a Google Maps search link.
 */
namespace MineDor.Desktop.Models;

/// <summary>Showroom/depo konumu — GoogleMapsUrl konumu haritada açar.</summary>
public sealed record ShowroomLocation(string Name, string Subtitle, double Latitude, double Longitude)
{
    /// <summary>
    /// Invariant formatting keeps a dot decimal separator, e.g. query=39.9,32.85 rather than "39,9"
    /// under Turkish culture.
    /// </summary>
    public string GoogleMapsUrl => FormattableString.Invariant($"https://www.google.com/maps/search/?api=1&query={Latitude},{Longitude}");
}
