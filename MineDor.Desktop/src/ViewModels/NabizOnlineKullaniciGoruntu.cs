/*
 * Immutable display record for one row of three preformatted strings.
 */
namespace MineDor.Desktop.ViewModels;

public sealed record NabizOnlineKullaniciGoruntu(
    string AdSoyad,
    string KullaniciAdi,
    string SaatText);
