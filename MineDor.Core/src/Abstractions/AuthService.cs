/*
 * Login outcomes come back as LoginResult values built by its two factories, and a not-ready state
 * is raised as a parameterless exception with a fixed message.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

public sealed record LoginResult(
    bool Success, User? User, string? ErrorMessage,
    int? HttpKodu = null)
{
    public static LoginResult Ok(User user) => new(true, user, null);
    /// <summary>
    /// Fail always leaves User null, and HttpKodu stays null unless the caller passes one.
    /// </summary>
    public static LoginResult Fail(string message, int? httpKodu = null) => new(false, null, message, httpKodu);
}

/// <summary>İrsaliye henüz hazır değil; çağıran birkaç saniye sonra tekrar dener.</summary>
public sealed class IrsaliyeHazirDegilException : Exception
{
    public IrsaliyeHazirDegilException()
        : base("İrsaliye henüz hazır değil. Mikro'da yeni onaylanmış olabilir; birkaç saniye sonra tekrar deneyin.")
    {
    }
}
