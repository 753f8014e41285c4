/*
 * Immutable record returning credentials, a new-account flag, counts and warnings.
 */
namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Omitted IptalEdilenOturum is 0 and Uyarilar is null; equality compares Uyarilar by reference.
/// </summary>
public sealed record SifreSonucu(string KullaniciAdi, string Sifre, bool YeniHesap, int IptalEdilenOturum = 0, IReadOnlyList<string>? Uyarilar = null);
