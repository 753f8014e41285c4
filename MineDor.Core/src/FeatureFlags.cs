/*
 * Compile-time feature switches.
 */
namespace MineDor.Core;

public static class FeatureFlags
{
    /// <summary>
    /// A const is compiled into callers, so changing it needs a rebuild.
    /// </summary>
    public const bool PosAktif = true;
}
