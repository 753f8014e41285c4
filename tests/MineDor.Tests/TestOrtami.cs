using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Data;
using MineDor.Desktop.Services;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Yerel dosyalara yazan testlerin ortak tabanı: depolar yolu LocalApplicationData'dan alır, Linux'ta bu
/// XDG_DATA_HOME'dur; her test onu geçici bir klasöre yönlendirir, bitince eski değeri geri koyup klasörü siler.
/// </summary>
public abstract class YerelKlasorluTest : IDisposable
{
    private readonly string? _eskiXdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
    protected readonly string _kok;

    protected YerelKlasorluTest(string onek)
    {
        _kok = Path.Combine(Path.GetTempPath(), onek + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(_kok);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", _kok);
    }

    /// <summary>Klasör testten sonra kalacaksa true (eski değer yine geri konur).</summary>
    protected virtual bool KlasorKalsin => false;

    public virtual void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", _eskiXdg);
        if (KlasorKalsin) return;
        try { Directory.Delete(_kok, true); } catch { }
    }
}

/// <summary>DPAPI (yalnız Windows) yerine bellekte tutulan kimlik: girişteki "bu cihazı hatırla" kaydı burada kalır.</summary>
public sealed class BellekKimlikDeposu : ICredentialStore
{
    public StoredCredentials? Kayit { get; set; }
    public Task<StoredCredentials?> LoadAsync(CancellationToken ct = default) => Task.FromResult(Kayit);
    public Task SaveAsync(StoredCredentials credentials, CancellationToken ct = default) { Kayit = credentials; return Task.CompletedTask; }
    public Task ClearAsync(CancellationToken ct = default) { Kayit = null; return Task.CompletedTask; }
}

/// <summary>API stand-in'ine bağlı kap ve gerçek girişle oturum.</summary>
public static class TestOrtami
{
    /// <summary>Programın kaydettiği gibi: veri depoları, bellekte kimlik deposu, API istemcisi (stand-in'e) ve giriş servisi.</summary>
    public static IServiceCollection ApiKabi(this IServiceCollection s)
    {
        s.AddLorrelinDataServices();
        s.AddSingleton<ICredentialStore, BellekKimlikDeposu>();
        s.AddLorrelinApiClient(o => { o.BaseUrl = ApiSunucusu.Adres; o.ApiKey = "test"; o.AppId = "pritelix_windows"; });
        s.AddSingleton<IAuthService, AuthService>();
        return s;
    }

    public static async Task GirisAsync(IServiceProvider sp, string ad, string sifre)
    {
        var sonuc = await sp.GetRequiredService<IAuthService>().LoginAsync(ad, sifre);
        Assert.True(sonuc.Success, sonuc.ErrorMessage);
    }
}
