namespace MineDor.Core.Abstractions;

/// <summary>Oturum (bearer) token'ı: AuthService yazar, API istekleri okur; null = oturum yok.</summary>
public interface ITokenProvider
{
    string? Token { get; }
    void Set(string? token);
}
