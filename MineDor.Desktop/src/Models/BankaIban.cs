namespace MineDor.Desktop.Models;

/// <summary>Bir bankanın adı ve IBAN'ı.</summary>
public sealed record BankaIban(string Banka, string Iban);
