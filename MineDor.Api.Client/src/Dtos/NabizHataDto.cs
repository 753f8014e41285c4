/*
 * Immutable record binding method, route, status code and the integer Adet to their camelCase JSON
 * names via System.Text.Json.
 */
namespace MineDor.Api.Client.Dtos;

using System.Text.Json.Serialization;

public sealed record NabizHataDto(
    [property: JsonPropertyName("method")]     string Method,
    [property: JsonPropertyName("route")]      string Route,
    [property: JsonPropertyName("statusCode")] int StatusCode,
    [property: JsonPropertyName("adet")]       int Adet);
