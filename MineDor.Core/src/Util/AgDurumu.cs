/*
 * Reports whether any network connection is available, and treats a failed check as being online.
 */
using System.Net.NetworkInformation;

namespace MineDor.Core.Util;

public static class AgDurumu
{
    public static bool InternetVar()
    {
        try
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
        catch
        {
            return true; 
        }
    }
}
