/*
 * Bundles a user name, password, last token with its expiry and a user snapshot into one record
 * whose printed form hides the secrets.
 */
namespace MineDor.Core.Auth;

/// <summary>(kullanıcı adı, düz şifre) + son doğrulanmış token + User snapshot.</summary>
public sealed record StoredCredentials(
    string KullaniciAdi, string Sifre,
    string? Token, DateTimeOffset? TokenSonKullanma, MineDor.Core.Models.User? User)
{
    /// <summary>
    /// Record ToString calls this, so Sifre prints as *** and Token prints as *** or empty when
    /// null.
    /// </summary>
    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        builder.Append("KullaniciAdi = ").Append(KullaniciAdi);
        builder.Append(", Sifre = ***");
        builder.Append(", Token = ").Append(Token is null ? string.Empty : "***");
        builder.Append(", TokenSonKullanma = ").Append(TokenSonKullanma.ToString());
        builder.Append(", User = ").Append((object?)User);
        return true;
    }
}
