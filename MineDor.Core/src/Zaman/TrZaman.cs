/*
 * Converts instants to Turkey local time. The zone is looked up once, first by its Windows id and
 * then by its IANA id. If neither id resolves, every conversion falls back to a fixed UTC+3
 * offset.
 */
namespace MineDor.Core.Zaman;

public static class TrZaman
{
    private static readonly TimeZoneInfo? Bolge = Coz();

    private static TimeZoneInfo? Coz()
    {
        try
        {
            return TimeZoneInfo.FindSystemTimeZoneById("Turkey Standard Time");
        }
        catch (TimeZoneNotFoundException)
        {
        }
        catch (InvalidTimeZoneException)
        {
        }

        try
        {
            return TimeZoneInfo.FindSystemTimeZoneById("Europe/Istanbul");
        }
        catch (TimeZoneNotFoundException)
        {
            return null;
        }
        catch (InvalidTimeZoneException)
        {
            return null;
        }
    }

    public static DateTimeOffset Yerel(DateTimeOffset an)
    {
        var bolge = Bolge;
        if (bolge == null)
            return an.ToUniversalTime().AddHours(3);
        return TimeZoneInfo.ConvertTime(an, bolge);
    }

    public static DateTimeOffset Simdi() => Yerel(DateTimeOffset.UtcNow);

    /// <summary>
    /// Uses the Turkey wall-clock date, not the UTC date; e.g. 22:30 UTC is 01:30 on the next day
    /// in Turkey.
    /// </summary>
    public static DateOnly Bugun() => DateOnly.FromDateTime(Simdi().DateTime);

    /// <summary>
    /// Treats the given wall-clock time as Turkey time by dropping its Kind, and attaches the
    /// offset the zone reports for that time.
    /// </summary>
    public static DateTimeOffset YerelAndan(DateTime yerel)
    {
        var bolge = Bolge;
        if (bolge == null)
            return new DateTimeOffset(DateTime.SpecifyKind(yerel, DateTimeKind.Unspecified), TimeSpan.FromHours(3));
        return new DateTimeOffset(DateTime.SpecifyKind(yerel, DateTimeKind.Unspecified), bolge.GetUtcOffset(yerel));
    }
}
