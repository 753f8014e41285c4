namespace MineDor.Core.Models;

/// <summary>
/// Bir mesaj eki upload'u sonucu. Url kalici olarak ChatMessage.FileUrl'e yazilir;
/// Mime/Boyut tip & limit cross-check icin UI'de kullanilir.
/// </summary>
public sealed record MesajUploadSonucu(string Url, string Mime, int Boyut);
