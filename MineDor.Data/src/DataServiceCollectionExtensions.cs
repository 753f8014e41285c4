/*
 * Registers the data-layer implementations as singletons, so each interface resolves to one shared
 * instance whose lock, cache or token every consumer sees.
 */
using System.Runtime.Versioning;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Core.Abstractions;

namespace MineDor.Data;

public static class DataServiceCollectionExtensions
{
    /// <summary>
    /// Windows-only because it registers the DPAPI-backed credential store.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public static IServiceCollection AddLorrelinDataServices(this IServiceCollection services)
    {
        services.AddSingleton<ICredentialStore, DpapiCredentialStore>();
        services.AddSingleton<ISettingsStore, JsonSettingsStore>();
        services.AddSingleton<IStokMetadataCache, DiskStokMetadataCache>();
        services.AddSingleton<ITokenProvider, InMemoryTokenProvider>();
        services.AddSingleton<IForceUpdateBus, ForceUpdateBus>();
        return services;
    }
}
