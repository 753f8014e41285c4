namespace MineDor.Core.Models;

/// <summary>Portal hesabının girişiyle ilgili kurallar.</summary>
public static class PortalHesapGirisi
{
    /// <summary>Elle verilen yeni şifrenin en az hane sayısı.</summary>
    public const int MinSifreUzunlugu = 4;
}
