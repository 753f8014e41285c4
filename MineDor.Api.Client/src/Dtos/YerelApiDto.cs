namespace MineDor.Api.Client.Dtos;

/// <summary>Yerel (on-prem) API ucu.</summary>
public sealed record YerelApiDto(string Url, string Anahtar);
