using System.Diagnostics;

namespace MineDor.Desktop.Services;

/// <summary>Diske yazılmış bir dosyayı Windows'ta o türe atanmış varsayılan uygulamada açar.</summary>
public static class DosyaAc
{
    /// <summary>Dosya yoksa ya da açılamazsa istisna atar; çağıran yakalar.</summary>
    public static void VarsayilanUygulamadaAc(string yol)
    {
        // UseShellExecute lets the shell pick the program registered for the file's extension.
        using var _ = Process.Start(new ProcessStartInfo(yol) { UseShellExecute = true });
    }
}
