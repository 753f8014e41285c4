namespace MineDor.Desktop.Models;

/// <summary>
/// İrsaliye oluşturma argümanı; isteğe bağlı <see cref="Sira"/> taşır.
/// </summary>
public sealed record IrsaliyeOlusturArg(int? Sira = null);
