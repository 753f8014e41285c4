/*
 * Holds one preview of a transfer between a customer and a supplier account, with balances before
 * and after, amount, date, series, applicability and any blocking reason, warnings, and any
 * existing transfer.
 */
namespace MineDor.Core.Models;

using System;
using System.Collections.Generic;

public sealed record CariVirmanOnizleme(
    string? MusteriKod,
    string? MusteriUnvan,
    string? TedarikciKod,
    string? TedarikciUnvan,
    bool MusteriAlacak,
    decimal MusteriBakiyeOnce,
    decimal TedarikciBakiyeOnce,
    decimal MusteriBakiyeSonra,
    decimal TedarikciBakiyeSonra,
    decimal Tutar,
    DateTime? Tarih,
    string? Aciklama,
    string? Seri,
    bool Uygulanabilir,
    string? EngelNedeni,
    IReadOnlyList<string> Uyarilar,
    string? MevcutVirman)
{
    /// <summary>
    /// Fixed direction key chosen by MusteriAlacak.
    /// </summary>
    public string Yon => MusteriAlacak ? "musteri-alacak" : "musteri-borc";
}
