using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Muadil önerisini onaylar (grup olarak kaydeder); öneri, MuadilOneriDto'daki Anahtar ile anılır —
/// MuadilOneriRedDto gibi.
/// </summary>
public sealed record MuadilOneriOnayDto(
    [property: JsonPropertyName("anahtar")] string Anahtar);
