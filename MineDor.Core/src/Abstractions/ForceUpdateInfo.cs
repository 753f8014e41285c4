using MineDor.Core.Auth;

namespace MineDor.Core.Abstractions;

/// <summary>Backend'ten gelen zorunlu güncelleme bilgisi.</summary>
public sealed record ForceUpdateInfo(string Mesaj, string GuncellemeUrl, string MinSurum);
