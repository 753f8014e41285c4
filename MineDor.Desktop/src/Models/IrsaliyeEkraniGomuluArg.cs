/*
 * Declares a sealed type that holds no data, with only an empty public constructor.
 */
namespace MineDor.Desktop.Models;

public sealed class IrsaliyeEkraniGomuluArg
{
    public IrsaliyeEkraniGomuluArg() { }
}
