/*
 * Immutable positional records carry a payment result, a status-query result for an order, and
 * counts and totals over a date range. They hold data only, with no validation, and record
 * equality compares every field.
 */
using System;

namespace MineDor.Core.Models;

// ══════════════════════════════════════
// POS Ödeme Sonucu
// ══════════════════════════════════════

public sealed record PosOdemeSonucu(
    string OrderId,
    string Durum,
    decimal Tutar,
    int Taksit,
    string? KartSon4,
    string? KartTipi,
    string? BankaAuthCode,
    string? BankaTransId,
    string? BankaHostRefNum,
    string? BankaProcReturnCode,
    string? Mesaj,
    DateTimeOffset Zaman,
    string? YeniIadeOrderId = null
);

/// <summary>
/// Shares most fields with PosOdemeSonucu but lacks BankaHostRefNum and YeniIadeOrderId and puts
/// Mesaj third, so positional arguments must follow this order.
/// </summary>
public sealed record PosOdemeDurumSorgu(
    string OrderId,
    string Durum,
    string? Mesaj,
    decimal Tutar,
    int Taksit,
    string? KartSon4,
    string? KartTipi,
    string? BankaAuthCode,
    string? BankaTransId,
    string? BankaProcReturnCode,
    DateTimeOffset Zaman
);

// ══════════════════════════════════════
// POS Özet
// ══════════════════════════════════════

public sealed record PosOzet(
    DateOnly Baslangic,
    DateOnly Bitis,
    int ToplamSayi,
    decimal ToplamTutar,
    int BasariliSayi,
    decimal BasariliTutar,
    int MikroBekleyenSayi,
    decimal MikroBekleyenTutar
);
