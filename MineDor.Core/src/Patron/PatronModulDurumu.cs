using System.Runtime.CompilerServices;

namespace MineDor.Core.Patron;

/// <summary>
/// Patron modülünün bu sunucuda kapalı işaretlenip işaretlenmediği.
/// </summary>
public static class PatronModulDurumu
{
    /// <summary>
    /// The field is volatile so that readers on other threads see the latest value.
    /// </summary>
    private static volatile bool _kapali;

    public static bool Kapali => _kapali;

    /// <summary>
    /// İşaretler; önceki halinde kapalıysa <c>false</c> döner.
    /// </summary>
    public static bool KapaliIsaretle()
    {
        // The method returns true only when this call moved the flag from open to closed. Any
        // later call returns false until Sifirla runs.
        bool onceki = _kapali;
        _kapali = true;
        return !onceki;
    }

    /// <summary>Durumu sıfırlar.</summary>
    public static void Sifirla() => _kapali = false;
}
