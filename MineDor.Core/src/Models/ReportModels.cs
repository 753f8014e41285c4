/*
 * Declares immutable, sealed positional records that carry sales lines, report rows, filters and
 * payment items between the code that builds them and the code that shows them. They hold no logic
 * beyond construction, default values and record value equality, so they share no state and need
 * no call order. Every total, delta, ratio and count is stored as given, and none is computed from
 * the other fields.
 */
namespace MineDor.Core.Models;

/// <summary>
/// The first twelve parameters are required and the remaining thirteen default to empty strings or
/// zero, so callers can pass only the fields they have by name. KayitTarihi is kept as text and is
/// never parsed here, and equality compares all twenty-five values, with the doubles compared
/// exactly.
/// </summary>
public sealed record SalesDocumentLine(
    string Cari,
    string Branch,
    string Il,
    string Temsilci,
    string IwasuTemsilcisi,
    string SatisKalemi,
    string VergiTipiAciklama,
    string KayitTarihi,
    double Miktar,
    double Tutar,
    double Ciro,
    SalesAccountType Hesap,
    string CariKodu = "",
    string CariAdi = "",
    string MusteriKategorisi = "",
    string OzelgunIl = "",
    string SatisKanali = "",
    string FaturaSeri = "",
    string Stok = "",
    string Cihaz = "",
    int EvrakNo = 0,
    int SatirNo = 0,
    string KdvTipi = "",
    double KdvTutar = 0,
    double IskontoliTutar = 0);

/// <summary>
/// TransactionCount is an int while UniqueCustomerCount is a long, so code that combines the two
/// must convert explicitly. Tone is free text that nothing here validates.
/// </summary>
public sealed record ReportRow(string Group, string Month, double Tutar, double Ciro, double Quantity, double SalesAmount, int TransactionCount, long UniqueCustomerCount, string Tone, double NhiTutar);

/// <summary>
/// Change is stored alongside BeforeMonth and AfterMonth rather than derived from them, so whoever
/// builds the row must keep the three consistent.
/// </summary>
public sealed record ProductReportRow(string Product, double BeforeMonth, double AfterMonth, double Change, double Amount, double NhiTutar);

/// <summary>
/// Mapped and Unmapped are separate counters, and QuantityAverage is not tied to QuantitySum here,
/// so both must be filled by the producer.
/// </summary>
public sealed record ExpenseReportRow(
    string Group,
    string Category,
    string UyumCategory,
    int Mapped,
    int Unmapped,
    double Amount,
    double QuantitySum,
    double QuantityAverage);

public sealed record ExpenseType(string ExpenseCategory, string Level1, string Level2, string UyumCategory);

/// <summary>
/// This record has the same figures as ReportRow, keyed by Name and Branch, with Classification in
/// the place of Tone.
/// </summary>
public sealed record SalesmanReportRow(string Name, string Branch, string Month, double Tutar, double Ciro, double Quantity, double SalesAmount, int TransactionCount, long UniqueCustomerCount, string Classification, double NhiTutar);

public sealed record RepCari(string Name, string Branch, string Days, double Tutar, double Ciro, int Tx)
{
    /// <summary>
    /// Chains to the primary constructor with empty strings and zeros, giving a parameterless way
    /// to create a blank instance that the positional record would not otherwise have.
    /// </summary>
    public RepCari() : this("", "", "", 0, 0, 0) { }
}

public sealed record SalesmanCustomerRow(string CariCode, string CariName, string City, double Tutar, double Ciro, int Tx)
{
    /// <summary>
    /// Same blank-instance constructor as RepCari, with empty text fields and zero amounts and
    /// count.
    /// </summary>
    public SalesmanCustomerRow() : this("", "", "", 0, 0, 0) { }
}

/// <summary>
/// Tiryakilik and FavoriBranchTiryakilik are stored values, and nothing here checks them against
/// the other fields.
/// </summary>
public sealed record CustomerReportRow(
    string CariCode,
    string CariName,
    string Group,
    double Tutar,
    double Ciro,
    double Quantity,
    double SalesAmount,
    int TransactionCount,
    double Discount,
    string Color,
    double Tiryakilik,
    string FavoriBranch,
    double FavoriBranchTiryakilik,
    double NhiTutar);

public sealed record CustomerProductRow(string Product, double Tutar, double Ciro, int Tx, double Quantity, double SalesAmount, double Ratio, string Color);
/// <summary>
/// Previous values and deltas sit side by side without any computation, so nothing here guarantees
/// that QuantityDelta equals Quantity minus PreviousQuantity. For example, 12 and 10 should be
/// paired with 2 by the code that fills the row.
/// </summary>
public sealed record CustomerTrendRow(string Axis, double Value, double Quantity, double SalesAmount, int TransactionCount, double PreviousQuantity, double PreviousTurnover, double QuantityDelta, double TurnoverDelta, double NhiTutar);
/// <summary>
/// All six criteria are strings with value equality, so two filters built from the same six texts
/// compare equal and hash alike.
/// </summary>
public sealed record FollowUpFilter(string Search, string CustomerGroup, string CustomerCategory, string Branch, string SalesChannel, string AgingBand);
public sealed record FieldFollowUpRow(string Group, string Subject, string Segment, string Status, string Scope, double OpenReceivable, double OverdueReceivable, double Overdue90Plus, int OpenRecordCount, double BlockedLimit, double NewOpportunity, double NhiTutar);
public sealed record CustomerInsightRow(string Action, string Customer, string Category, string Metric, string Rationale, string Code);
/// <summary>
/// Every delta, including MarginDelta, arrives precomputed. PrimaryDriver and SecondaryDriver are
/// free text.
/// </summary>
public sealed record ProductInsightRow(string Product, double PreviousQuantity, double CurrentQuantity, double QuantityDelta, double PreviousAmount, double CurrentAmount, double AmountDelta, double PreviousPrice, double CurrentPrice, double PriceDelta, double MarginDelta, string PrimaryDriver, string SecondaryDriver);
public sealed record SalesRiskRow(string Customer, string Product, double Confidence, string Metric, string Rationale, string Branch);
/// <summary>
/// Current, previous and delta values are all stored for each measure. The counts use int, and
/// QuantityPerCustomer is a stored value that is not recomputed from Quantity and UniqueCount.
/// </summary>
public sealed record TurnoverAnalysisRow(string Group, string Subject, double PreviousQuantity, double Quantity, double QuantityDelta, double PreviousSalesAmount, double SalesAmount, double SalesAmountDelta, double PreviousTurnover, double Turnover, double TurnoverDelta, double PreviousUnitPrice, double UnitPrice, double UnitPriceDelta, int PreviousTransactionCount, int TransactionCount, int TransactionDelta, int PreviousUniqueCount, int UniqueCount, double QuantityPerCustomer);

/// <summary>
/// Açık sipariş bekleyen ürün kırılımı: ürün, açık sipariş
/// sayısı ve kalan tutar.
/// </summary>
public sealed record PatronOpenOrderRow(
    string Product,
    int OpenOrderCount,
    double RemainingValue);

/// <summary>
/// Ödeme kalemi.
///
/// Anahtar:
///   - Sıralama/filtre: Kaynak, Vade
///   - Detay matrisi: Alacakli × EvrakTuru
///   - Banka dağılımı: Banka
///   - Tutar görünümü: Tutar
/// </summary>
public sealed record PatronOdeme(
    OdemeKaynagi Kaynak,
    string Vade,
    string Alacakli,
    OdemeEvrakTuru EvrakTuru,
    double Tutar,
    string DovizKodu,
    string Banka,
    string BelgeNo,
    string BorcluFirma,
    string Aciklama);

/// <summary>
/// Yeni bir ödeme kalemini yazmaya gelecek girdi.
/// </summary>
public sealed record YeniOdeme(
    string Vade,
    string Alacakli,
    OdemeEvrakTuru EvrakTuru,
    double Tutar,
    string DovizKodu,
    string Banka,
    string BelgeNo,
    string BorcluFirma,
    string Aciklama);

/// <summary>
/// Patronun çıkardığı bir ödeme kalemi; çıkarma durumu, çıkaran
/// ve çıkarma zamanıyla birlikte.
/// </summary>
public sealed record PatronCikarilanOdeme(
    int Id,
    string Anahtar,
    OdemeKaynagi Kaynak,
    string Vade,
    string Alacakli,
    OdemeEvrakTuru EvrakTuru,
    double Tutar,
    string DovizKodu,
    string Banka,
    string BelgeNo,
    string BorcluFirma,
    string Aciklama,
    OdemeCikarmaDurumu Durum,
    string Cikaran,
    string CikarmaZamani);

/// <summary>
/// Bir kırılım alanı için doluluk kartı: dolu kayıt sayısı,
/// toplam kayıt sayısı ve alanın anlamlı olup olmadığı.
/// </summary>
public sealed record PatronKirilimDoluluk(
    string Alan,
    string Etiket,
    int Dolu,
    int Toplam,
    bool Anlamli,
    string? Not)
{
    /// <summary>
    /// Yüzdelik doluluk. Toplam sıfır veya negatif ise null
    /// (UI tarafında "—" olarak basılmalı).
    /// </summary>
    public double? Yuzde => Toplam <= 0 ? (double?)null : Dolu * 100.0 / Toplam;
}
