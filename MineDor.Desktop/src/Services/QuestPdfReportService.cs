/*
 * Each public Build method turns model rows into a PDF byte array in two phases. First it computes
 * totals, flags, groupings and formatted dates outside the layout. Then it declares header,
 * content and footer inside one Document.Create call and returns what GeneratePdf produces. Table
 * rows are emitted cell by cell, so every row must supply exactly as many cells as its table
 * defines columns; full-width bands and nested detail tables use ColumnSpan instead. Shared static
 * helpers provide tr-TR number formatting, cell styles, description badges and customer/region
 * grouping keys. The only mutable shared state is the brand logo cache, read from disk the first
 * time a report asks for it.
 */
using System.Globalization;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>
/// QuestPDF ile masaüstü PDF raporlarını üretir: cari hareket föyü (isteğe bağlı kalem detaylı),
/// tek cari ve toplu bekleyen sipariş listeleri ile kasadaki çek/senet listesi.
/// Tüm raporlar A4, 8.5pt Calibri, 25pt dikey / 15pt yatay kenar boşluğuyla basılır.
/// </summary>
public sealed class QuestPdfReportService : IPdfReportService
{
    /// <summary>
    /// tr-TR culture behind all four number formatters and the date strings. It uses '.' as the
    /// thousands separator and ',' as the decimal separator, so 1234.5m with "#,##0.00" prints as
    /// "1.234,50". It also drives ToUpper for the bulk title, which maps i to the dotted İ, and the
    /// culture-aware comparer used for sorting in the bulk list.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    // Satır tipi rozetlerinin renk paleti
    private const string TaslakBg     = "#FEF3C7";
    private const string TaslakFg     = "#92400E";
    private const string IrsaliyeBg   = "#DBEAFE";
    private const string IrsaliyeFg   = "#1E40AF";
    private const string IadeBg       = "#DCFCE7";
    private const string IadeFg       = "#166534";
    private const string FiyatFarkiBg = "#EDE9FE";
    private const string FiyatFarkiFg = "#5B21B6";

    private const string HeaderBg  = "#F0F0F0";
    private const string CizgiColor = "#CCCCCC";
    private const string AltColor  = "#888888";
    /// <summary>
    /// Shown in the ALACAK cell of an incoming draft whose amount did not enter the running
    /// balance. The footer note quotes the same constant, so the legend always matches the cell.
    /// </summary>
    private const string BosTutar  = "—";
    // Borç = kırmızı, alacak = yeşil, sıfır = gri
    private const string BorcKirmizi = "#EF4444";
    private const string AlacakYesil = "#1F9D3A";
    /// <summary>
    /// Grey used for the zero BORÇ cell of incoming draft rows and for their amount when it was not
    /// counted in the balance.
    /// </summary>
    private const string SifirGri = "#9CA3AF";
    // Sıfır bakiye siyah gösterilir.
    private const string NotrSiyah = "#000000";

    // Detaylı föydeki kalem satırlarının zemin, çizgi ve metin renkleri.
    private const string KalemArkaBg = "#F7F8FA";
    private const string KalemCizgi  = "#E5E7EB";
    private const string KalemMetin  = "#374151";

    // Bakiyeye dokunmayan (makbuz) evrak tipleri.
    private static readonly HashSet<int> MakbuzEvrakTipleri = new()
    {
        1, 64, 34, 35, 43, 66, 44, 48, 80, 86, 84, 78, 81
    };

    // Bekleyen Siparişler PDF’i
    private const string FirmaYesil   = "#1F9D3A"; // bant dikey çizgisi + toplam tutar
    private const string BekleyenAmber= "#B45309"; // bekleyen miktar
    private const string AcikTutarKoyu= "#1F2937"; // açık tutar (koyu)
    private const string NotArkaBg    = "#F7F8FA";
    private const string NotCerceve   = "#E5E7EB";

    // Toplu listede müşteri ve belge bantları
    private const string GrupBandBg = "#EAF3EC";       // müşteri bandı zemini
    private const string GrupBilgiGri = "#6B7280";      // bant alt bilgi metni
    private const string UrunKodGri = "#9CA3AF";        // ürün adı yanındaki kod
    // Bölge/Cari düzeninde il / ilçe şeridi
    private const string BolgeBandBg = "#1F2937";      // il/ilçe şerit dolgusu
    private const string BolgeBandFg = "#FFFFFF";      // il/ilçe şerit yazısı
    private const string BolgeBandAlt = "#D1D5DB";     // il/ilçe şeridindeki özet bilgisi
    private const string IlsizBolgeEtiket = "(İl belirtilmemiş)";
    private const string GrRozetBg = "#FEF3C7";         // GR rozeti
    private const string GrRozetFg = "#92400E";
    // Borç / alacak / bakiye sütunlarının genişliği
    private const float SagKolon = 55f;

    // Marka logosu; bir kez okunur, okunamazsa raporlar logosuz basılır.
    private static byte[]? _markaLogoBytes;
    /// <summary>
    /// The flag is set before the read is attempted, so a missing or unreadable logo file is tried
    /// only once per process. After that, every report receives the same cached null or byte array.
    /// Both fields are static and shared by all instances of the service.
    /// </summary>
    private static bool _markaLogoDenendi;

    // Çek/senet raporunun özet şeridi
    private const string OzetBandBg = "#EAF3EC";
    private const string OzetAksan = "#1F9D3A";
    private const string OzetEtiketGri = "#4B5563";
    private const string OzetDegerKoyu = "#14532D";

    // Borç varsa kırmızı, alacak varsa yeşil, sıfırsa siyah.
    private static string BakiyeRenk(decimal v) => v > 0 ? BorcKirmizi : v < 0 ? AlacakYesil : NotrSiyah;

    /// <summary>
    /// A static constructor runs once, before the type is first used, so the QuestPDF license
    /// setting is in place before any Document.Create call in this class.
    /// </summary>
    static QuestPdfReportService()
    {
        QuestPDF.Settings.License = LicenseType.Professional;
    }

    /// <summary>
    /// Whole-number format used in the statement: fractional kuruş is rounded away, so 1234.56
    /// prints as "1.235". Negative values keep their minus sign, so -1500 prints as "-1.500".
    /// </summary>
    private static string Fmt(decimal v) => v.ToString("#,##0", Tr);
    // Birim fiyat / tutar kuruş hassasiyetiyle gösterilir.
    private static string FmtTutar(decimal v) => v.ToString("#,##0.00", Tr);

    // “İSK%” sütunu: brüt tutar (birim fiyat × açık miktar) ile KDV'den arındırılmış açık tutar
    // arasındaki fark yüzdesi; %0,05 ve altı boş döner.
    private static string IskontoGosterim(BekleyenSiparis s)
    {
        // Example: BirimFiyat 100 and AcikMiktar 2 give a gross of 200. With AcikTutar 216 and
        // KdvOrani 20, the net is 216 / 1.2 = 180. The discount is then (1 - 180/200) × 100 = 10,
        // which is shown as "%10".
        decimal adet = s.AcikMiktar;
        decimal brutTutar = s.BirimFiyat * adet;
        // With a zero or negative price or open quantity there is no gross amount to compare
        // against, and the division below would divide by zero, so the cell is left blank.
        if (brutTutar <= 0) return string.Empty;
        decimal netTutar = s.AcikTutar / (1 + s.KdvOrani / 100m);
        decimal indirim = (1 - netTutar / brutTutar) * 100m;
        // Differences at or below 0.05 percent are treated as rounding noise. Negative
        // differences, where the net exceeds the gross, are also blank rather than printed as a
        // negative discount.
        if (indirim <= 0.05m) return string.Empty;
        // "0.#" keeps at most one decimal and uses the Turkish comma, so 12.5 prints as "%12,5"
        // and 12.46 prints as "%12,5".
        return "%" + indirim.ToString("0.#", Tr);
    }

    /// <summary>
    /// Passing kalemler switches on the detailed variant, which opens invoice or receipt lines
    /// beneath each movement that has them. A null taslaklar is treated as an empty list of
    /// incoming drafts. The period shown in the header runs from 1 January of baslangicYili to
    /// today, even though rows before that year are summed into the carry-over.
    /// </summary>
    public byte[] BuildCariEkstre(
        Cari cari,
        IReadOnlyList<CariHareket> hareketler,
        int baslangicYili,
        DetayliEkstreKalemleri? kalemler = null,
        IReadOnlyList<GelenBelge>? taslaklar = null)
    {
        bool detayli = kalemler is not null;
        string bugun = DateTime.Today.ToString("dd.MM.yyyy", Tr);
        // Built as text from the year number alone, so the header and the carry-over row show
        // exactly the requested year without any date parsing.
        string baslangicTarih = $"01.01.{baslangicYili}";
        string olusturma = DateTime.Now.ToString("dd.MM.yyyy HH:mm", Tr);

        // Seçilen yıldan başlayan hareketler; öncekiler devir olarak toplanır.
        int idx = CariEkstreAralik.IlkIndex(hareketler, baslangicYili);
        // A negative index means no movement belongs to the chosen period. No movement rows are
        // then printed, while the carry-over row is still drawn.
        IReadOnlyList<CariHareket> gosterilecek = idx >= 0
            ? hareketler.Skip(idx).ToList()
            : new List<CariHareket>();
        // The carry-over is computed from the full list and the same index, then handed to
        // PdfSatirlari below as the starting value of the running balance.
        decimal devir = CariEkstreAralik.Devir(hareketler, idx);

        // These flags look only at the movements that will be printed, so a footer legend appears
        // only when some visible row carries that badge. Incoming drafts are detected separately,
        // after the rows are merged.
        bool taslakVar = gosterilecek.Any(h => h.SatisTaslakMi);
        bool irsaliyeVar = gosterilecek.Any(h => h.BekleyenIrsaliyeMi);
        bool iadeVar = gosterilecek.Any(h => h.BekleyenIadeMi);
        bool fiyatFarkiVar = gosterilecek.Any(h => h.FiyatFarkiMi);

        // Hareketler ve gelen taslak belgeler tek satır listesinde, yürüyen bakiyeyle birleştirilir.
        var pdfSatirlari = EkstreTaslak.PdfSatirlari(gosterilecek, taslaklar ?? Array.Empty<GelenBelge>(), devir);
        bool gelenTaslakVar = pdfSatirlari.Any(s => s is EkstrePdfSatiri.Taslak);
        // Counts incoming drafts whose amount stayed out of the balance; a non-zero count adds a
        // second footer line under the incoming-draft note.
        int hesaplanamayanGelenTaslak = pdfSatirlari.Count(s => s is EkstrePdfSatiri.Taslak tk && !tk.BakiyeyeGirdi);

        return Document.Create(doc =>
        {
            doc.Page(page =>
            {
                page.Size(PageSizes.A4);
                page.MarginVertical(25);
                page.MarginHorizontal(15);
                // Every report in this class uses the same A4 page with 25pt top and bottom
                // margins, 15pt side margins and 8.5pt Calibri as the base text style.
                page.DefaultTextStyle(t => t.FontSize(8.5f).FontFamily("Calibri"));

                // ---------- Başlık ----------
                page.Header().Column(col =>
                {
                    col.Item().AlignCenter().Text(detayli ? "CARİ HAREKET FÖYÜ (DETAYLI)" : "CARİ HAREKET FÖYÜ")
                        .FontSize(13).Bold();
                    col.Item().AlignCenter().Text($"( {cari.Kod} - {cari.Unvan} )")
                        .FontSize(11).Bold();
                    col.Item().AlignCenter().Text($"( {baslangicTarih} - {bugun} )")
                        .FontSize(10);
                    col.Item().PaddingBottom(6);
                });

                // ---------- Ana tablo ----------
                page.Content().Table(t =>
                {
                    // The fixed columns take 50+45+35+84+3×55 = 379pt. A4 is about 595pt wide;
                    // minus 2×15pt margins that leaves 565pt, so AÇIKLAMA receives roughly 186pt.
                    // The last three widths use SagKolon so the nested detail tables can align
                    // their amounts under BORÇ, ALACAK and BAKİYE.
                    t.ColumnsDefinition(c =>
                    {
                        c.ConstantColumn(50f, Unit.Point);   // TARİH
                        c.ConstantColumn(45f, Unit.Point);   // SERİ
                        c.ConstantColumn(35f, Unit.Point);   // SIRA
                        c.ConstantColumn(84f, Unit.Point);   // EVRAK TİPİ
                        c.RelativeColumn(1f);                // AÇIKLAMA
                        c.ConstantColumn(SagKolon, Unit.Point); // BORÇ
                        c.ConstantColumn(SagKolon, Unit.Point); // ALACAK
                        c.ConstantColumn(SagKolon, Unit.Point); // BAKİYE
                    });

                    // Tablo başlığı
                    t.Header(h =>
                    {
                        h.Cell().Element(HeaderCell).Text("TARİH");
                        h.Cell().Element(HeaderCell).Text("SERİ");
                        h.Cell().Element(HeaderCell).AlignRight().Text("SIRA");
                        h.Cell().Element(HeaderCell).Text("EVRAK TİPİ");
                        h.Cell().Element(HeaderCell).Text("AÇIKLAMA");
                        h.Cell().Element(HeaderCell).AlignRight().Text("BORÇ");
                        h.Cell().Element(HeaderCell).AlignRight().Text("ALACAK");
                        h.Cell().Element(HeaderCell).AlignRight().Text("BAKİYE");
                    });

                    // Devir satırı
                    t.Cell().Element(Cell).Text($"{baslangicTarih}");
                    // The carry-over row fills all eight columns like any other row: an empty
                    // SERİ, a SIRA of "0" and a fixed type label.
                    t.Cell().Element(Cell).Text("");
                    t.Cell().Element(Cell).AlignRight().Text("0");
                    t.Cell().Element(Cell).Text("_DEVİR_");
                    t.Cell().Element(Cell).Text("Devreden");
                    // A positive carry-over is a debit and appears in red under BORÇ. A negative
                    // one appears as its absolute value under ALACAK. For example, devir -1500
                    // prints 0 under BORÇ, 1.500 under ALACAK and -1.500 under BAKİYE.
                    t.Cell().Element(Cell).AlignRight().Text(devir > 0 ? Fmt(devir) : "0").FontColor(devir > 0 ? BorcKirmizi : "#9CA3AF");
                    t.Cell().Element(Cell).AlignRight().Text(devir < 0 ? Fmt(-devir) : "0").FontColor(devir < 0 ? AlacakYesil : "#9CA3AF");
                    t.Cell().Element(Cell).AlignRight().Text(Fmt(devir)).FontColor(BakiyeRenk(devir));

                    // Records the keys of documents whose detail lines have already been drawn.
                    // Several movement rows can point to the same document, and this set keeps
                    // each document's lines from being printed more than once.
                    var acilanCekSenetKimlikleri = new HashSet<string>();

                    foreach (var satir in pdfSatirlari)
                    {
                        // Incoming drafts are emitted as eight cells in the same column order as
                        // the movements. Skipping a cell here would shift every later row of the
                        // table by one column.
                        if (satir is EkstrePdfSatiri.Taslak tk)
                        {
                            // Gelen taslak: seri/sıra yok; tutar yalnızca bakiyeye girdiyse alacak sütununda gösterilir.
                            var b = tk.Belge;
                            t.Cell().Element(Cell).Text(b.TarihMetni);
                            t.Cell().Element(Cell).Text("");
                            t.Cell().Element(Cell).AlignRight().Text("");
                            t.Cell().Element(Cell).Text(b.EvrakTipMetni).ClampLines(1, "…");
                            GelenTaslakAciklamasi(t.Cell().Element(Cell), tk);
                            t.Cell().Element(Cell).AlignRight().Text("0").FontColor(SifirGri);
                            // The draft amount is shown as a credit only when it entered the
                            // running balance. Otherwise the cell shows BosTutar in grey, and
                            // GelenTaslakAciklamasi may append the foreign-currency amount to the
                            // description.
                            t.Cell().Element(Cell).AlignRight().Text(tk.BakiyeyeGirdi ? Fmt(b.Tutar.GetValueOrDefault()) : BosTutar).FontColor(tk.BakiyeyeGirdi ? AlacakYesil : SifirGri);
                            t.Cell().Element(Cell).AlignRight().Text(Fmt(tk.Bakiye)).FontColor(BakiyeRenk(tk.Bakiye));
                            continue;
                        }

                        // Every row that is not a draft is assumed to be EkstrePdfSatiri.Hareket.
                        // The direct cast throws if any other row kind reaches this point.
                        var h = ((EkstrePdfSatiri.Hareket)satir).Kayit;
                        // The running balance comes precomputed on the row from PdfSatirlari; this
                        // method only prints it and never recomputes it.
                        decimal bakiye = satir.Bakiye;

                        t.Cell().Element(Cell).Text(h.FormatlanmisTarih);
                        t.Cell().Element(Cell).Text(h.Seri ?? "");
                        t.Cell().Element(Cell).AlignRight().Text(h.SiraGosterim);
                        t.Cell().Element(Cell).Text(h.EvrakTipAciklama).ClampLines(1, "…");
                        AciklamaHucresi(t.Cell().Element(Cell), h);
                        // Zero debit or credit amounts are printed as a grey "0" rather than left
                        // empty, so every amount column always has a value.
                        t.Cell().Element(Cell).AlignRight().Text(h.Borc > 0 ? Fmt(h.Borc) : "0").FontColor(h.Borc > 0 ? BorcKirmizi : "#9CA3AF");
                        t.Cell().Element(Cell).AlignRight().Text(h.Alacak > 0 ? Fmt(h.Alacak) : "0").FontColor(h.Alacak > 0 ? AlacakYesil : "#9CA3AF");
                        t.Cell().Element(Cell).AlignRight().Text(Fmt(bakiye)).FontColor(BakiyeRenk(bakiye));

                        // The detail block is added after the movement's eight cells, so the
                        // nested table appears directly beneath the row it belongs to.
                        if (detayli)
                        {
                            // Ürün kalemli belgelerde fatura satırları, diğerlerinde makbuz satırları
                            // hareketin altına açılır; aynı belge yalnızca bir kez açılır.
                            if (h.UrunKalemliBelgeMi)
                            {
                                // The null-forgiving operator is valid here because detayli is
                                // true only when kalemler was supplied.
                                var urunSatirlari = kalemler!.FaturaKalemler(h);
                                if (urunSatirlari is not null && urunSatirlari.Count > 0)
                                {
                                    var ilk = acilanCekSenetKimlikleri;
                                    // HashSet.Add returns false for a key it already holds. Two
                                    // movements with Seri "A " and "A" and Sira 5 both produce
                                    // "F|A|5", so only the first one opens the invoice lines.
                                    if (ilk.Add($"F|{h.Seri?.Trim() ?? string.Empty}|{h.Sira}"))
                                    {
                                        // ColumnSpan(8) turns the nested table into one full-width
                                        // row. The table's eight-column rhythm is kept, and the
                                        // following movement starts on a fresh row.
                                        t.Cell().ColumnSpan(8)
                                            .Element(c => FaturaKalemleriniCiz(c, urunSatirlari));
                                    }
                                }
                            }
                            else
                            {
                                var makbuzSatirlari = kalemler!.MakbuzKalemler(h);
                                if (makbuzSatirlari is not null && makbuzSatirlari.Count > 0)
                                {
                                    var ilk = acilanCekSenetKimlikleri;
                                    // Receipt keys also include EvrakTip, so receipts sharing a
                                    // series and number but differing in type open separately. The
                                    // "F|" and "M|" prefixes keep invoice keys and receipt keys
                                    // from colliding.
                                    if (ilk.Add($"M|{h.EvrakTip}|{h.Seri?.Trim() ?? string.Empty}|{h.Sira}"))
                                    {
                                        t.Cell().ColumnSpan(8)
                                            .Element(c => MakbuzKalemleriniCiz(c, makbuzSatirlari));
                                    }
                                }
                            }
                        }
                    }
                });

                // ---------- Altbilgi ----------
                page.Footer().Column(col =>
                {
                    // Uyarı satırları yalnızca ilgili satır tipi föyde varsa basılır.
                    if (fiyatFarkiVar)
                    {
                        // Each legend line is added only when its flag was set before layout, so a
                        // statement without special rows has a footer of just the date and page
                        // number.
                        col.Item().Text("FİYAT FARKI: Daha önce sevk edilmiş malın fiyat düzeltmesidir; stok miktarını değiştirmez.")
                           .FontColor(FiyatFarkiFg).FontSize(7.5f).Bold();
                    }
                    if (irsaliyeVar)
                    {
                        col.Item().Text("İRSALİYE: Faturaya dönüşmemiş satış irsaliyesi, bakiyeye dahil edilmiştir.")
                           .FontColor(IrsaliyeFg).FontSize(7.5f).Bold();
                    }
                    if (iadeVar)
                    {
                        col.Item().Text("İADE: Faturalaşmamış satış iade irsaliyesi, bakiyeden düşülmüştür (tutar KDV HARİÇTİR).")
                           .FontColor(IadeFg).FontSize(7.5f).Bold();
                    }
                    if (gelenTaslakVar)
                    {
                        col.Item().Text("GELEN TASLAK: Tarafımıza gelen, muhasebe kaydı henüz yapılmamış faturadır; bakiyeye dahil edilmiştir.")
                           .FontColor("#92400E").FontSize(7.5f).Bold();
                        // This line refines the incoming-draft note: for example, three drafts of
                        // which one is foreign-currency produce the main note plus "Bunlardan 1
                        // tanesinin…".
                        if (hesaplanamayanGelenTaslak > 0)
                        {
                            col.Item().Text($"Bunlardan {hesaplanamayanGelenTaslak} tanesinin tutarı (dövizli ya da henüz alınamamış) bakiyeye KATILMADI; ilgili satırda “{BosTutar}” yazar.")
                               .FontColor("#92400E").FontSize(7.5f).Bold();
                        }
                    }
                    if (taslakVar)
                    {
                        col.Item().Text("TASLAK: e-fatura/e-arşiv sistemine henüz iletilmemiş, resmi geçerliliği yoktur.")
                           .FontColor("#92400E").FontSize(7.5f).Bold();
                    }

                    // QuestPDF repeats the footer on every page. CurrentPageNumber and TotalPages
                    // are filled in at render time, producing text such as "Sayfa 2 / 5".
                    col.Item().PaddingTop(2).Row(r =>
                    {
                        r.RelativeItem().Text("Oluşturma: " + olusturma).FontSize(7.5f).FontColor(AltColor);
                        r.RelativeItem().AlignRight().Text(t =>
                        {
                            t.Span("Sayfa ").FontSize(7.5f).FontColor(AltColor);
                            t.CurrentPageNumber().FontSize(7.5f).FontColor(AltColor);
                            t.Span(" / ").FontSize(7.5f).FontColor(AltColor);
                            t.TotalPages().FontSize(7.5f).FontColor(AltColor);
                        });
                    });
                });
            });
        }).GeneratePdf();
    }

    /// <summary>
    /// Builds the pending-order list for a single customer. Rows are grouped by document in the
    /// order they arrive, and the grand total is the sum of AcikTutar over all rows. An empty
    /// satirlar list produces only the table header and a total of ₺0,00. A blank note,
    /// salesperson, address or phone leaves its block out entirely.
    /// </summary>
    public byte[] BuildBekleyenSiparisPdf(
        string cariKod, string? cariUnvan,
        IReadOnlyList<BekleyenSiparis> satirlar,
        string? not = null, string? plasiyer = null,
        string? cariAdres = null, string? cariTelefon = null)
    {
        string bugun = DateTime.Today.ToString("dd.MM.yyyy", Tr);
        string olusturma = DateTime.Now.ToString("dd.MM.yyyy HH:mm", Tr);
        decimal toplam = satirlar.Sum(s => s.AcikTutar);
        bool notVar = !string.IsNullOrWhiteSpace(not);
        bool plasiyerVar = !string.IsNullOrWhiteSpace(plasiyer);
        // Telefon ve adres başlıkta cari adının altında gösterilir.
        string? telGosterim = FormatTelefon(cariTelefon) is { } tel ? "Tel: " + tel : null;
        // The address is trimmed for display, and a blank address becomes null so it counts as
        // absent in iletisimVar.
        string? adresGosterim = string.IsNullOrWhiteSpace(cariAdres) ? null : cariAdres.Trim();
        bool iletisimVar = telGosterim is not null || adresGosterim is not null;
        // The logo is read before the layout lambdas run. A null result simply skips the logo
        // layer in the header.
        byte[]? logoBytes = MarkaLogoBytes();

        return Document.Create(doc =>
        {
            doc.Page(page =>
            {
                page.Size(PageSizes.A4);
                page.MarginVertical(25);
                page.MarginHorizontal(15);
                page.DefaultTextStyle(t => t.FontSize(8.5f).FontFamily("Calibri"));

                page.Header().Column(col =>
                {
                    // Başlık ortada; logo varsa aynı satırda solda küçük basılır.
                    col.Item().Layers(layers =>
                    {
                        // The primary layer fixes the 26pt title height and centres the title. The
                        // logo is drawn on an extra layer on top of it at the left, capped at
                        // 130×24pt, so a wide logo cannot push the title off-centre.
                        layers.PrimaryLayer().Height(26).AlignMiddle().AlignCenter()
                              .Text("BEKLEYEN SİPARİŞLER").FontSize(14).Bold();
                        if (logoBytes is not null)
                        {
                            layers.Layer().AlignMiddle().AlignLeft().MaxWidth(130).Height(24).Image(logoBytes);
                        }
                    });
                    // A null cariUnvan leaves only the salutation "Sayın  " on this line.
                    col.Item().PaddingTop(4).AlignCenter().Text("Sayın  " + cariUnvan).FontSize(11).Bold();
                    // The contact row appears only when a phone or an address exists. A missing
                    // side prints an empty string, so the other side keeps its left or right
                    // alignment.
                    if (iletisimVar)
                    {
                        col.Item().Row(r =>
                        {
                            r.RelativeItem().AlignLeft().Text(telGosterim ?? string.Empty).FontSize(9.5f).FontColor(AltColor);
                            r.RelativeItem().AlignRight().Text(adresGosterim ?? string.Empty).FontSize(9.5f).FontColor(AltColor);
                        });
                    }
                    col.Item().AlignCenter().Text("Düzenleme Tarihi: " + bugun).FontSize(10);
                    col.Item().PaddingBottom(6);
                });

                page.Content().Column(col =>
                {
                    if (notVar)
                    {
                        col.Item().PaddingBottom(6).Border(0.5f).BorderColor(NotCerceve)
                           .Background(NotArkaBg).Padding(6).Column(n =>
                           {
                               n.Item().Text("NOT").FontSize(8).Bold().FontColor(KalemMetin);
                               n.Item().PaddingTop(1).Text(not!.Trim()).FontSize(10.5f).FontColor(KalemMetin);
                           });
                    }

                    // Satırlar belge (seri + sıra) bazında gruplanır.
                    var gruplar = satirlar
                        .GroupBy(s => $"{s.Seri?.Trim()}|{s.Sira}")
                        .ToList();

                    // The fixed columns take 20+62+58+38+76 = 254pt of the roughly 565pt usable
                    // width, so the ÜRÜN column gets about 311pt. The bulk list reuses exactly
                    // these widths.
                    col.Item().Table(t =>
                    {
                        t.ColumnsDefinition(c =>
                        {
                            c.ConstantColumn(20f, Unit.Point);
                            c.RelativeColumn(1f);
                            c.ConstantColumn(62f, Unit.Point);
                            c.ConstantColumn(58f, Unit.Point);
                            c.ConstantColumn(38f, Unit.Point);
                            c.ConstantColumn(76f, Unit.Point);
                        });
                        t.Header(h =>
                        {
                            h.Cell().Element(HeaderCell).AlignRight().Text("#");
                            h.Cell().Element(HeaderCell).Text("ÜRÜN");
                            h.Cell().Element(HeaderCell).AlignRight().Text("BEKLEYEN");
                            h.Cell().Element(HeaderCell).AlignRight().Text("B.FİYAT");
                            h.Cell().Element(HeaderCell).AlignRight().Text("İSK%");
                            h.Cell().Element(HeaderCell).AlignRight().Text("AÇIK TUTAR");
                        });

                        // GroupBy yields groups in order of first occurrence and keeps the input
                        // order inside each group. Unlike the bulk list, nothing is sorted here.
                        // The key uses the trimmed Seri, so "A " and "A" with the same Sira count
                        // as one document.
                        foreach (var grup in gruplar)
                        {
                            var ilk = grup.First();
                            // When BelgeNo is blank, the band shows the series and number joined
                            // by a hyphen, for example Seri "A" and Sira 12 give "A-12".
                            string belge = string.IsNullOrWhiteSpace(ilk.BelgeNo) ? $"{ilk.Seri}-{ilk.Sira}" : ilk.BelgeNo;
                            string? tarih = ilk.Tarih;
                            // The band text reads as the document label, then "   •  " and the
                            // date when one exists, then the item count, for example "     3
                            // kalem".
                            string bilgi = (string.IsNullOrWhiteSpace(tarih) ? "" : "   •  " + tarih) + $"     {grup.Count()} kalem";

                            // Belge bandı: belge no + tarih + kalem sayısı
                            t.Cell().ColumnSpan(6).Background(GrupBandBg).BorderLeft(3).BorderColor(FirmaYesil)
                                .PaddingVertical(3).PaddingHorizontal(6).Text(tt =>
                                {
                                    tt.Span(belge).FontSize(9.5f).Bold().FontColor(AcikTutarKoyu);
                                    tt.Span(bilgi).FontSize(8).FontColor(GrupBilgiGri);
                                });

                            // Line numbers restart at 1 for every document band in this
                            // single-customer report.
                            int sira = 0;
                            foreach (var kalem in grup)
                            {
                                sira++;
                                string? urAd = string.IsNullOrWhiteSpace(kalem.StokIsim) ? null : kalem.StokIsim.Trim();
                                string? urKod = string.IsNullOrWhiteSpace(kalem.StokKodu) ? null : kalem.StokKodu.Trim();
                                // For example, AcikMiktar 2.5 with BirimAdi "KG" gives "2,5 KG".
                                // An empty unit would leave a trailing space, which TrimEnd
                                // removes.
                                string miktar = (FmtMiktar(kalem.AcikMiktar) + " " + kalem.BirimAdi).TrimEnd();

                                t.Cell().Element(StokCell).AlignRight().Text(sira.ToString());
                                t.Cell().Element(StokCell).Text(tt =>
                                {
                                    // With both a name and a code, the code follows the name in
                                    // smaller grey text in parentheses. With only one of them,
                                    // that one is shown; with neither, the cell shows "—".
                                    if (urAd is not null && urKod is not null)
                                    {
                                        tt.Span(urAd);
                                        tt.Span("  (" + urKod + ")").FontSize(9).FontColor(UrunKodGri);
                                        return;
                                    }
                                    tt.Span(urAd ?? urKod ?? "—");
                                });
                                t.Cell().Element(StokCell).AlignRight().Text(miktar).FontColor(BekleyenAmber).Bold();
                                t.Cell().Element(StokCell).AlignRight().Text(FmtFiyat(kalem.BirimFiyat));
                                t.Cell().Element(StokCell).AlignRight().Text(IskontoGosterim(kalem));
                                t.Cell().Element(StokCell).AlignRight().Text(FmtTutar(kalem.AcikTutar)).Bold().FontColor(AcikTutarKoyu);
                            }
                        }
                    });

                    // The total sits in a fixed 120pt right-aligned box, and its label fills the
                    // remaining width to its left.
                    col.Item().PaddingTop(6).Row(r =>
                    {
                        r.RelativeItem().AlignRight().PaddingRight(8)
                            .Text("TOPLAM (KDV Dahil)").FontSize(10).Bold();
                        r.ConstantItem(120).AlignRight()
                            .Text("₺" + FmtTutar(toplam)).FontSize(11).Bold().FontColor(AlacakYesil);
                    });

                    col.Item().PaddingTop(8).Text("• B.Fiyat: KDV hariç brüt birim fiyat. İSK%: satıra uygulanan toplam iskonto oranı.").FontSize(8).FontColor(AltColor);
                    col.Item().Text("• Açık Tutar: iskonto düşülüp KDV eklenerek hesaplanan, henüz teslim edilmemiş tutardır. Bilgilendirme amaçlıdır, fatura yerine geçmez.")
                       .FontSize(8).FontColor(AltColor);
                });

                // The salesperson item exists only when one is given. Without it, the two
                // RelativeItems split the footer in half; with it, the footer is split into
                // thirds. This footer shows only the current page number, without a page total.
                page.Footer().Row(r =>
                {
                    r.RelativeItem().Text("Oluşturma: " + olusturma).FontSize(8.5f).FontColor(AltColor);
                    if (plasiyerVar)
                    {
                        r.RelativeItem().AlignCenter().Text("Düzenleyen: " + plasiyer).FontSize(8.5f).FontColor(AltColor);
                    }
                    r.RelativeItem().AlignRight().Text(t =>
                    {
                        t.Span("Sayfa ").FontSize(8.5f).FontColor(AltColor);
                        t.CurrentPageNumber().FontSize(8.5f).FontColor(AltColor);
                    });
                });
            });
        }).GeneratePdf();
    }

    // ---------------- Toplu bekleyen siparişler ----------------
    // Müşteri anahtarı cari kodu + sorumluluk merkezi ikilisidir; Bölge/Cari düzeninde müşteri
    // bantları il / ilçe şeritleri altında toplanır.
    public byte[] BuildBekleyenSiparisTopluPdf(string baslik, string? altBaslik,
        IReadOnlyList<BekleyenSiparis> satirlar, BekleyenTopluDuzen duzen, string? not = null)
    {
        string bugun = DateTime.Today.ToString("dd.MM.yyyy", Tr);
        string olusturma = DateTime.Now.ToString("dd.MM.yyyy HH:mm", Tr);
        decimal toplam = satirlar.Sum(s => s.AcikTutar);
        // Customers are counted by the (cari code, responsibility centre) pair. The same cari code
        // under two different centres therefore counts as two customers.
        int musteriSayisi = satirlar.Select(MusteriAnahtar).Distinct().Count();
        bool notVar = !string.IsNullOrWhiteSpace(not);
        // Culture-aware comparer that ignores case, used for every sort in this method: regions,
        // customers and document series.
        var karsilastirici = StringComparer.Create(Tr, ignoreCase: true);
        // Decides whether the footer explains the GR badge; the badge itself is drawn per customer
        // from that customer's first row.
        bool grVar = satirlar.Any(s => s.GrMu);
        byte[]? logoBytes = MarkaLogoBytes();

        return Document.Create(doc =>
        {
            doc.Page(page =>
            {
                page.Size(PageSizes.A4);
                page.MarginVertical(25);
                page.MarginHorizontal(15);
                page.DefaultTextStyle(t => t.FontSize(8.5f).FontFamily("Calibri"));

                page.Header().Column(col =>
                {
                    // Başlık ortada; logo varsa aynı satırda solda küçük basılır.
                    col.Item().Layers(layers =>
                    {
                        // baslik is upper-cased with the Turkish culture, so it must not be null.
                        layers.PrimaryLayer().Height(26).AlignMiddle().AlignCenter()
                              .Text(baslik.ToUpper(Tr)).FontSize(14).Bold();
                        if (logoBytes is not null)
                        {
                            layers.Layer().AlignMiddle().AlignLeft().MaxWidth(130).Height(24).Image(logoBytes);
                        }
                    });
                    if (!string.IsNullOrWhiteSpace(altBaslik))
                    {
                        col.Item().PaddingTop(4).AlignCenter().Text(altBaslik).FontSize(10.5f).Bold().FontColor(FirmaYesil);
                    }
                    // satirlar.Count is reported as the item count, since every row is one pending
                    // line.
                    col.Item().AlignCenter().Text(
                        $"Düzenleme Tarihi: {bugun}   •   {musteriSayisi} müşteri   •   {satirlar.Count} kalem").FontSize(9);
                    col.Item().PaddingBottom(6);
                });

                page.Content().Column(col =>
                {
                    if (notVar)
                    {
                        col.Item().PaddingBottom(6).Border(0.5f).BorderColor(NotCerceve).Background(NotArkaBg).Padding(6)
                            .Column(n =>
                            {
                                n.Item().Text("NOT").FontSize(8).Bold().FontColor(KalemMetin);
                                n.Item().PaddingTop(1).Text(not!.Trim()).FontSize(10.5f).FontColor(KalemMetin);
                            });
                    }

                    col.Item().Table(t =>
                    {
                        t.ColumnsDefinition(c =>
                        {
                            c.ConstantColumn(20f, Unit.Point);
                            c.RelativeColumn(1f);
                            c.ConstantColumn(62f, Unit.Point);
                            c.ConstantColumn(58f, Unit.Point);
                            c.ConstantColumn(38f, Unit.Point);
                            c.ConstantColumn(76f, Unit.Point);
                        });
                        t.Header(h =>
                        {
                            h.Cell().Element(HeaderCell).AlignRight().Text("#");
                            h.Cell().Element(HeaderCell).Text("ÜRÜN");
                            h.Cell().Element(HeaderCell).AlignRight().Text("BEKLEYEN");
                            h.Cell().Element(HeaderCell).AlignRight().Text("B.FİYAT");
                            h.Cell().Element(HeaderCell).AlignRight().Text("İSK%");
                            h.Cell().Element(HeaderCell).AlignRight().Text("AÇIK TUTAR");
                        });

                        // Only BolgeCari adds region strips; any other layout value prints the
                        // customers directly in one sorted run.
                        if (duzen == BekleyenTopluDuzen.BolgeCari)
                        {
                            // Bölge/Cari: önce il/ilçe şeridi (bölgesiz olanlar en sona), altında müşteri bantları.
                            var bolgeGruplari = satirlar
                                .GroupBy(BolgeAnahtar)
                                .Select(g => g.ToList())
                                .OrderBy(g => BolgeGosterim(g[0]) is null ? 1 : 0)
                                .ThenBy(g => BolgeGosterim(g[0]) ?? IlsizBolgeEtiket, karsilastirici)
                                .ToList();
                            // Regions whose rows have no district get a null display label and
                            // sort after all named regions, under IlsizBolgeEtiket. Named regions
                            // sort alphabetically by their "il / ilçe" label.
                            foreach (var bolgeGrup in bolgeGruplari)
                            {
                                // Region totals and customer counts are computed from that
                                // region's rows only, so they add up to the grand total across all
                                // strips.
                                decimal bolgeToplam = bolgeGrup.Sum(s => s.AcikTutar);
                                int bolgeMusteri = bolgeGrup.Select(MusteriAnahtar).Distinct().Count();
                                string bolgeAd = BolgeGosterim(bolgeGrup[0]) ?? IlsizBolgeEtiket;
                                t.Cell().ColumnSpan(6).Background(BolgeBandBg)
                                    .PaddingVertical(4).PaddingHorizontal(6).Row(r =>
                                    {
                                        r.RelativeItem().AlignMiddle().Text(tt =>
                                        {
                                            tt.Span("İl / İlçe:  ").FontSize(8).FontColor(BolgeBandAlt);
                                            tt.Span(bolgeAd).FontSize(10.5f).Bold().FontColor(BolgeBandFg);
                                        });
                                        r.ConstantItem(150).AlignMiddle().AlignRight()
                                            .Text($"{bolgeMusteri} müşteri  •  ₺{FmtTutar(bolgeToplam)}")
                                            .FontSize(8.5f).FontColor(BolgeBandAlt);
                                    });
                                // Customers are grouped inside each region. A customer whose rows
                                // carry two different regions therefore appears under both strips,
                                // with its item count and total split between them.
                                CariBantlari(bolgeGrup, bolgeBandinda: true);
                            }
                        }
                        else CariBantlari(satirlar, bolgeBandinda: false);

                        // Müşteri bantları görünen ada (yoksa cari koduna) göre sıralanır.
                        void CariBantlari(IEnumerable<BekleyenSiparis> kaynak, bool bolgeBandinda)
                        {
                            // Customers sort by GosterilenAd, falling back to CariKodu when the
                            // name is blank. The sort key is taken from each group's first row.
                            var cariGruplari = kaynak
                                .GroupBy(MusteriAnahtar)
                                .Select(g => g.ToList())
                                .OrderBy(g => !string.IsNullOrWhiteSpace(g[0].GosterilenAd) ? g[0].GosterilenAd : g[0].CariKodu ?? "", karsilastirici)
                                .ToList();
                            foreach (var cariGrup in cariGruplari)
                            {
                                CariBandi(cariGrup, bolgeBandinda);
                            }
                        }

                        // Bir müşterinin bandı, altında belge bazında kalemler.
                        void CariBandi(IReadOnlyList<BekleyenSiparis> grup, bool bolgeBandinda)
                        {
                            // The display name, code, region and GR flag are all read from the
                            // group's first row, so they assume all rows of one customer agree.
                            var ilk = grup[0];
                            string ad = !string.IsNullOrWhiteSpace(ilk.GosterilenAd) ? ilk.GosterilenAd : ilk.CariKodu ?? "—";
                            decimal cariToplam = grup.Sum(s => s.AcikTutar);
                            var parcalar = new List<string>();
                            if (!string.IsNullOrWhiteSpace(ilk.CariKodu))
                            {
                                parcalar.Add(ilk.CariKodu.Trim());
                            }
                            // The region is repeated in the customer band only when no region
                            // strip above already shows it.
                            if (!bolgeBandinda && BolgeGosterim(ilk) is { } bolge)
                            {
                                parcalar.Add(bolge);
                            }
                            parcalar.Add($"{grup.Count} kalem");
                            // For example, code C001, region "Ankara / Çankaya" and 3 rows give "
                            // •  C001  •  Ankara / Çankaya  •  3 kalem".
                            string bilgi = "   •  " + string.Join("  •  ", parcalar);

                            t.Cell().ColumnSpan(6).Background(GrupBandBg).BorderLeft(3).BorderColor(FirmaYesil)
                                .PaddingVertical(3).PaddingHorizontal(6).Row(r =>
                                {
                                    r.RelativeItem().AlignMiddle().Text(tt =>
                                    {
                                        tt.Span(ad).FontSize(9.5f).Bold().FontColor(AcikTutarKoyu);
                                        if (ilk.GrMu)
                                        {
                                            tt.Span("  GR  ").FontSize(7).Bold().FontColor(GrRozetFg).BackgroundColor(GrRozetBg);
                                        }
                                        tt.Span(bilgi).FontSize(8).FontColor(GrupBilgiGri);
                                    });
                                    // The customer total is right-aligned in a fixed 96pt slot,
                                    // while the name and details take the rest of the band.
                                    r.ConstantItem(96).AlignRight().AlignMiddle()
                                        .Text("₺" + FmtTutar(cariToplam)).FontSize(9.5f).Bold().FontColor(FirmaYesil);
                                });

                            // Sorting before grouping orders the documents by series, then number,
                            // and orders the lines within each document by SatirNo. GroupBy then
                            // keeps that order.
                            var belgeler = grup
                                .OrderBy(x => x.Seri, karsilastirici)
                                .ThenBy(x => x.Sira)
                                .ThenBy(x => x.SatirNo)
                                .GroupBy(x => $"{x.Seri?.Trim()}|{x.Sira}")
                                .ToList();

                            // The line counter is local to one customer: it runs on across that
                            // customer's documents and restarts for the next customer. For
                            // example, documents with 2 and 3 lines are numbered 1 to 5.
                            int sira = 0;
                            foreach (var belgeGrup in belgeler)
                            {
                                var bas = belgeGrup.First();
                                string belge = string.IsNullOrWhiteSpace(bas.BelgeNo) ? $"{bas.Seri}-{bas.Sira}" : bas.BelgeNo;
                                string tarihBilgi = (string.IsNullOrWhiteSpace(bas.Tarih) ? "" : "   •  " + bas.Tarih) + $"     {belgeGrup.Count()} kalem";
                                // Document headers here are a plain indented line rather than a
                                // coloured band, which keeps them visually under their customer
                                // band.
                                t.Cell().ColumnSpan(6).PaddingLeft(10).PaddingVertical(2).PaddingRight(6).Text(tt =>
                                {
                                    tt.Span(belge).FontSize(8.5f).Bold().FontColor(GrupBilgiGri);
                                    tt.Span(tarihBilgi).FontSize(7.5f).FontColor(GrupBilgiGri);
                                });

                                foreach (var kalem in belgeGrup)
                                {
                                    sira++;
                                    string? urAd = string.IsNullOrWhiteSpace(kalem.StokIsim) ? null : kalem.StokIsim.Trim();
                                    string? urKod = string.IsNullOrWhiteSpace(kalem.StokKodu) ? null : kalem.StokKodu.Trim();
                                    string miktar = (FmtMiktar(kalem.AcikMiktar) + " " + kalem.BirimAdi).TrimEnd();

                                    t.Cell().Element(StokCell).AlignRight().Text(sira.ToString());
                                    t.Cell().Element(StokCell).Text(tt =>
                                    {
                                        if (urAd is not null && urKod is not null)
                                        {
                                            tt.Span(urAd);
                                            tt.Span("  (" + urKod + ")").FontSize(9).FontColor(UrunKodGri);
                                            return;
                                        }
                                        tt.Span(urAd ?? urKod ?? "—");
                                    });
                                    t.Cell().Element(StokCell).AlignRight().Text(miktar).FontColor(BekleyenAmber).Bold();
                                    t.Cell().Element(StokCell).AlignRight().Text(FmtFiyat(kalem.BirimFiyat));
                                    t.Cell().Element(StokCell).AlignRight().Text(IskontoGosterim(kalem));
                                    t.Cell().Element(StokCell).AlignRight().Text(FmtTutar(kalem.AcikTutar)).Bold().FontColor(AcikTutarKoyu);
                                }
                            }
                        }
                    });

                    col.Item().PaddingTop(6).Row(r =>
                    {
                        r.RelativeItem().AlignRight().PaddingRight(8)
                            .Text("GENEL TOPLAM (KDV Dahil)").FontSize(10).Bold();
                        r.ConstantItem(120).AlignRight()
                            .Text("₺" + FmtTutar(toplam)).FontSize(11).Bold().FontColor(AlacakYesil);
                    });

                    col.Item().PaddingTop(8).Text(
                        "• BEKLEYEN: henüz teslim edilmemiş (açık) miktar. AÇIK TUTAR: iskonto düşülüp KDV eklenerek hesaplanan açık tutar.").FontSize(7).FontColor(AltColor);
                    // This GR legend is printed only when at least one row has GrMu set; the other
                    // two notes are always printed.
                    if (grVar)
                    {
                        col.Item().Text(
                        "• GR rozetli bantlarda gösterilen ad sorumluluk merkezidir; yanındaki cari kodu GR şemsiye hesabına aittir.")
                           .FontSize(7).FontColor(AltColor);
                    }
                    col.Item().Text(
                        "• Dahili kullanım içindir (sevkiyat / takip); müşteriye gönderilmez, fatura yerine geçmez.").FontSize(7).FontColor(AltColor);
                });

                page.Footer().Row(r =>
                {
                    // This footer, like the statement, shows "Sayfa n / total".
                    r.RelativeItem().Text("Oluşturma: " + olusturma).FontSize(7.5f).FontColor(AltColor);
                    r.RelativeItem().AlignRight().Text(t =>
                    {
                        t.Span("Sayfa ").FontSize(7.5f).FontColor(AltColor);
                        t.CurrentPageNumber().FontSize(7.5f).FontColor(AltColor);
                        t.Span(" / ").FontSize(7.5f).FontColor(AltColor);
                        t.TotalPages().FontSize(7.5f).FontColor(AltColor);
                    });
                });
            });
        }).GeneratePdf();
    }

    /// <summary>
    /// Null values become empty strings and both parts are trimmed, so a null code and a blank code
    /// describe the same customer. Value tuples compare by content, which lets GroupBy and Distinct
    /// use this key directly.
    /// </summary>
    private static (string CariKodu, string SrmrkKodu) MusteriAnahtar(BekleyenSiparis s)
        => (s.CariKodu?.Trim() ?? string.Empty, s.SrmrkKodu?.Trim() ?? string.Empty);

    // Bölge anahtarı: normalize edilmiş il + ilçe; ilçesi olmayanların anahtarı boş string'tir.
    private static string BolgeAnahtar(BekleyenSiparis s)
    {
        // A district is required for a region key. Rows without one all share the empty key,
        // whatever their province, and BolgeGosterim returns null for them.
        string? ilce = s.Ilce?.Trim();
        if (string.IsNullOrEmpty(ilce)) return string.Empty;
        string? il = s.Il?.Trim();
        // Province and district pass through TurkceArama.Normalize and are joined with "|". Rows
        // whose normalized values match share one strip, and a missing province yields a key that
        // starts with "|".
        return (string.IsNullOrEmpty(il) ? string.Empty : TurkceArama.Normalize(il))
            + "|" + TurkceArama.Normalize(ilce);
    }

    /// <summary>
    /// The strip label uses the raw trimmed text of the group's first row, for example "Ankara /
    /// Çankaya", or just "Çankaya" when the province is blank. Rows in the same group but spelled
    /// differently still show the first row's spelling.
    /// </summary>
    private static string? BolgeGosterim(BekleyenSiparis s)
    {
        string? ilce = string.IsNullOrWhiteSpace(s.Ilce) ? null : s.Ilce.Trim();
        if (ilce is null) return null;
        string? il = string.IsNullOrWhiteSpace(s.Il) ? null : s.Il.Trim();
        return il is not null ? il + " / " + ilce : ilce;
    }

    // Gelen taslak açıklaması: “GELEN TASLAK” rozeti + belge no; bakiyeye girmemiş dövizli
    // belgelerde tutar ve döviz kodu da eklenir.
    private static void GelenTaslakAciklamasi(IContainer c, EkstrePdfSatiri.Taslak satir)
    {
        var b = satir.Belge;
        string metin = b.BelgeNo ?? string.Empty;
        // An amount is appended only for a draft that stayed out of the balance, has an amount and
        // has a currency code. For example, Tutar 1250 with DovizKodu "USD" appends " (1.250 USD)"
        // after the document number.
        if (!satir.BakiyeyeGirdi && b.Tutar is { } tutar)
        {
            string? doviz = b.DovizKodu;
            if (!string.IsNullOrEmpty(doviz))
            {
                metin += $" ({Fmt(tutar)} {doviz})";
            }
        }
        // The cell layout is a fixed-width badge, a 4pt gap, and then the text, which takes the
        // remaining width.
        c.Row(r =>
        {
            r.AutoItem().Background("#FEF3C7").PaddingHorizontal(3).PaddingVertical(1)
                .Text("GELEN TASLAK").FontSize(7.5f).Bold().FontColor("#92400E");
            r.ConstantItem(4);
            r.RelativeItem().AlignMiddle().Text(metin);
        });
    }

    // Açıklama hücresi: satır tipi rozetleri (FİYAT FARKI, TASLAK, İRSALİYE, İADE) varsa önde,
    // ardından cins açıklaması ve açıklama “ - ” ile birleştirilmiş olarak gösterilir.
    private static void AciklamaHucresi(IContainer c, CariHareket h)
    {
        bool taslak = h.SatisTaslakMi;
        bool irsaliye = h.BekleyenIrsaliyeMi;
        bool iade = h.BekleyenIadeMi;
        bool fiyatFarki = h.FiyatFarkiMi;
        var rozetler = new List<(string Bg, string Fg, string Etiket)>();
        // Badges always appear in this order: FİYAT FARKI, TASLAK, İRSALİYE, İADE. Several can
        // appear on the same row, each followed by a 4pt gap.
        if (fiyatFarki) rozetler.Add((FiyatFarkiBg, FiyatFarkiFg, "FİYAT FARKI"));
        if (taslak)     rozetler.Add(("#FEF3C7", "#92400E", "TASLAK"));
        if (irsaliye)   rozetler.Add((IrsaliyeBg, IrsaliyeFg, "İRSALİYE"));
        if (iade)       rozetler.Add((IadeBg, IadeFg, "İADE"));

        // Empty parts are dropped before joining, so a row with only AciklamaGosterim shows it
        // alone, without a dangling " - ".
        var aciklama = string.Join(" - ", new[] { h.CinsiAciklama, h.AciklamaGosterim }.Where(s => !string.IsNullOrEmpty(s)));

        // Rows without badges get plain text instead of a Row, so the description keeps the full
        // cell width.
        if (rozetler.Count > 0)
        {
            c.Row(r =>
            {
                foreach (var (Bg, Fg, Etiket) in rozetler)
                {
                    r.AutoItem().Background(Bg).PaddingHorizontal(3).PaddingVertical(1)
                        .Text(Etiket).FontSize(7.5f).Bold().FontColor(Fg);
                    r.ConstantItem(4);
                }
                r.RelativeItem().AlignMiddle().Text(aciklama);
            });
        }
        else
        {
            c.Text(aciklama);
        }
    }

    /// <summary>
    /// Quantities keep up to three decimals and drop trailing zeros: 2.500 prints as "2,5" and 1000
    /// prints as "1.000".
    /// </summary>
    private static string FmtMiktar(decimal v) => v.ToString("#,##0.###", Tr);
    private static string FmtFiyat(decimal v) => v.ToString("#,##0.00", Tr);

    // 10 ya da 11 haneli (0 ile başlayan) numaraları ‘0xxx xxx xx xx’ biçimine getirir; diğerleri olduğu gibi döner.
    private static string? FormatTelefon(string? raw)
    {
        if (string.IsNullOrWhiteSpace(raw)) return null;
        string ham = raw.Trim();
        // Only the digits are kept, so "(500) 111 22 33" becomes "5001112233".
        string rakam = new string(ham.Where(char.IsDigit).ToArray());
        if (rakam.Length == 0) return null;
        string nihai;
        // Ten digits get a leading 0 added. Eleven digits are accepted only when they already
        // start with 0.
        if (rakam.Length == 10) nihai = "0" + rakam;
        else if (rakam.Length == 11 && rakam.StartsWith('0')) nihai = rakam;
        else return ham;
        // The eleven digits are sliced 4-3-2-2, so "05001112233" becomes "0500 111 22 33".
        return $"{nihai[..4]} {nihai.Substring(4, 3)} {nihai.Substring(7, 2)} {nihai[9..]}";
    }

    // Marka logosu uygulama klasöründeki Assets/LogoBrand.png'den bir kez okunur;
    // bulunamaz ya da okunamazsa null döner ve raporlar logosuz basılır.
    private static byte[]? MarkaLogoBytes()
    {
        // After the first call this returns the cached result immediately, even when that result
        // is null.
        if (_markaLogoDenendi) return _markaLogoBytes;
        _markaLogoDenendi = true;
        try
        {
            // The path is resolved from AppContext.BaseDirectory rather than the current working
            // directory, so the logo is found however the application was started.
            string yol = Path.Combine(AppContext.BaseDirectory, "Assets", "LogoBrand.png");
            if (File.Exists(yol)) _markaLogoBytes = File.ReadAllBytes(yol);
        }
        catch { _markaLogoBytes = null; }
        return _markaLogoBytes;
    }

    /// <summary>
    /// Draws one document's invoice lines as a nested table inside a full-width statement row. The
    /// last three columns are SagKolon wide and the container has no right padding, so DEBIT and
    /// CREDIT amounts land under the outer BORÇ and ALACAK columns. The 14pt left padding indents
    /// the lines under their movement.
    /// </summary>
    private static void FaturaKalemleriniCiz(IContainer c, IReadOnlyList<FaturaSatir> satirlar)
    {
        c.Background("#F7F8FA").PaddingLeft(14).PaddingVertical(1).BorderBottom(0.4f).BorderColor(KalemCizgi).Table(t =>
        {
            t.ColumnsDefinition(col =>
            {
                col.RelativeColumn(1f);                          // İsim
                col.ConstantColumn(70f, Unit.Point);             // Miktar/Birim
                col.ConstantColumn(60f, Unit.Point);             // Fiyat
                col.ConstantColumn(60f, Unit.Point);             // İskonto
                col.ConstantColumn(SagKolon, Unit.Point);        // Borç
                col.ConstantColumn(SagKolon, Unit.Point);        // Alacak
                col.ConstantColumn(SagKolon, Unit.Point);        // Bakiye
            });
            foreach (var s in satirlar)
            {
                // CariBorcMu decides whether the line total goes in the red debit column or the
                // green credit column.
                bool borc = s.CariBorcMu;
                string birimEki = string.IsNullOrWhiteSpace(s.Birim) ? string.Empty : " " + s.Birim;
                string tutar = Fmt(s.GenelTutar);
                // The discount cell is filled only when a rounded display value exists, for
                // example 15 gives "%15"; otherwise it stays empty.
                string isk = s.ToplamIskontoOranYuvarliGosterim is { } oran ? $"%{oran}" : string.Empty;
                t.Cell().Element(KalemHucre).Text(txt =>
                {
                    // Long item names are cut to one line with an ellipsis, so a single line
                    // cannot grow the row height.
                    txt.ClampLines(1, "…");
                    txt.Span(s.Isim).FontColor(KalemMetin);
                });
                t.Cell().Element(KalemHucre).AlignRight().Text($"{FmtMiktar(s.Miktar)}{birimEki}").FontColor(KalemMetin);
                t.Cell().Element(KalemHucre).AlignRight().Text($"{FmtFiyat(s.BirimFiyat)}").FontColor(KalemMetin);
                t.Cell().Element(KalemHucre).AlignRight().Text($"{isk}").FontColor(KalemMetin);
                t.Cell().Element(KalemHucre).AlignRight().Text(borc ? tutar : string.Empty).FontColor(BorcKirmizi);
                t.Cell().Element(KalemHucre).AlignRight().Text(borc ? string.Empty : tutar).FontColor(AlacakYesil);
                // The seventh cell is intentionally empty. It completes the row's column count and
                // leaves the balance column blank, because the outer movement row already shows
                // the balance.
                t.Cell().Element(KalemHucre).Text(string.Empty);
            }
        });
    }

    /// <summary>
    /// Draws receipt lines under a non-invoice movement. It uses only a description column plus the
    /// three SagKolon amount columns, so the amounts line up with the outer statement just like
    /// invoice lines.
    /// </summary>
    private static void MakbuzKalemleriniCiz(IContainer c, IReadOnlyList<CariHareket> satirlar)
    {
        c.Background("#F7F8FA").PaddingLeft(14).PaddingVertical(1).BorderBottom(0.4f).BorderColor(KalemCizgi).Table(t =>
        {
            t.ColumnsDefinition(col =>
            {
                col.RelativeColumn(1f);                          // Açıklama
                col.ConstantColumn(SagKolon, Unit.Point);        // Borç
                col.ConstantColumn(SagKolon, Unit.Point);        // Alacak
                col.ConstantColumn(SagKolon, Unit.Point);        // Bakiye
            });
            foreach (var s in satirlar)
            {
                bool borc = s.EvrakTip == 74 ? !s.IsBorc : s.IsBorc; // 74 numaralı evrak tipinde yön tersine çevrilir
                // The label prefers CinsiAciklama and falls back to TipAciklama; the detail
                // prefers CekSenetAltAciklama and falls back to Aciklama.
                string metin = s.CinsiAciklama ?? s.TipAciklama;
                string alt = s.CekSenetAltAciklama ?? s.Aciklama;
                // A detail is appended after an em dash only when non-empty, for example "Çek —
                // <detail>". Otherwise the label stands alone.
                string izah = string.IsNullOrEmpty(alt) ? metin : metin + " — " + alt;
                string tutar = Fmt(s.Meblag);
                // The description takes the colour of the line's direction, so debit and credit
                // lines are readable even outside the amount columns.
                t.Cell().Element(KalemHucre).Text(izah).FontColor(borc ? BorcKirmizi : AlacakYesil);
                t.Cell().Element(KalemHucre).AlignRight().Text(borc ? tutar : string.Empty).FontColor(BorcKirmizi);
                t.Cell().Element(KalemHucre).AlignRight().Text(borc ? string.Empty : tutar).FontColor(AlacakYesil);
                t.Cell().Element(KalemHucre).Text(string.Empty);
            }
        });
    }

    /// <summary>
    /// Nested detail lines use 7.5pt text and tight padding so they read as secondary to the 8.5pt
    /// statement rows.
    /// </summary>
    private static IContainer KalemHucre(IContainer c)
        => c.PaddingHorizontal(4).PaddingVertical(1).DefaultTextStyle(x => x.FontSize(7.5f));

    /// <summary>
    /// Header cells get a grey background, a bottom rule and bold text; individual headers may add
    /// their own alignment or size.
    /// </summary>
    private static IContainer HeaderCell(IContainer c)
        => c.Background(HeaderBg).BorderBottom(0.5f).BorderColor(CizgiColor).PaddingVertical(3).PaddingHorizontal(4).DefaultTextStyle(x => x.Bold());

    /// <summary>
    /// The base body cell is a bottom rule with small padding. StokCell and every statement row
    /// build on it.
    /// </summary>
    private static IContainer Cell(IContainer c)
        => c.BorderBottom(0.5f).BorderColor(CizgiColor).PaddingVertical(2).PaddingHorizontal(4);

    // Bekleyen sipariş kalem satırları: normal hücre, 10.5pt yazı
    private static IContainer StokCell(IContainer c)
        => Cell(c).DefaultTextStyle(x => x.FontSize(10.5f));

    // ================ Kasadaki çekler / senetler raporu ================

    public byte[] BuildCekSenetPdf(bool cekMi, IReadOnlyList<CekSenet> kayitlar, string? ortalamaVade = null, string? not = null)
    {
        // The title, the count label in the summary and the debtor column header all switch on
        // cekMi. Only cheques get the extra number column.
        string baslik = cekMi ? "KASADAKİ ÇEKLER" : "KASADAKİ SENETLER";
        string bugun = DateTime.Today.ToString("dd.MM.yyyy", Tr);
        string olusturma = DateTime.Now.ToString("dd.MM.yyyy HH:mm", Tr);
        // The summary strip and the total row both show this same sum of all records' Tutar.
        decimal toplam = kayitlar.Sum(k => k.Tutar);
        int teslimBekleyen = CekSenetOzetHesap.TeslimBekleyen(kayitlar);
        bool notVar = !string.IsNullOrWhiteSpace(not);
        byte[]? logoBytes = MarkaLogoBytes();

        // The summary always has three entries; a fourth, for pending deliveries, is added only
        // when that count is above zero. Each entry becomes an equal-width RelativeItem, so the
        // strip splits into thirds or quarters.
        var ozetler = new List<(string Etiket, string Deger)>
        {
            (cekMi ? "Çek Adedi" : "Senet Adedi", kayitlar.Count.ToString(Tr)),
            ("Toplam", "₺" + FmtTutar(toplam)),
            ("Ort. Vade", string.IsNullOrWhiteSpace(ortalamaVade) ? "—" : ortalamaVade!)
        };
        if (teslimBekleyen > 0) ozetler.Add(("Teslim Bekleyen", teslimBekleyen.ToString(Tr)));

        return Document.Create(doc =>
        {
            doc.Page(page =>
            {
                page.Size(PageSizes.A4);
                page.MarginVertical(25);
                page.MarginHorizontal(15);
                page.DefaultTextStyle(t => t.FontSize(8.5f).FontFamily("Calibri"));

                page.Header().Column(col =>
                {
                    // Başlık ortada; logo varsa aynı satırda solda küçük basılır.
                    col.Item().Layers(layers =>
                    {
                        layers.PrimaryLayer().Height(26).AlignMiddle().AlignCenter()
                              .Text(baslik).FontSize(14).Bold();
                        if (logoBytes is not null)
                        {
                            layers.Layer().AlignMiddle().AlignLeft().MaxWidth(130).Height(24).Image(logoBytes);
                        }
                    });
                    col.Item().AlignCenter().Text("Düzenleme Tarihi: " + bugun).FontSize(10).FontColor(KalemMetin);
                    col.Item().PaddingBottom(6);
                });

                page.Content().Column(col =>
                {
                    // Özet şeridi: adet, toplam, ortalama vade, teslim bekleyen
                    col.Item().PaddingBottom(8).Background(OzetBandBg)
                        .BorderLeft(4).BorderColor(OzetAksan).PaddingVertical(5).PaddingHorizontal(10)
                        .Row(r =>
                        {
                            foreach (var (etiket, deger) in ozetler)
                            {
                                r.RelativeItem().Column(h =>
                                {
                                    h.Item().Text(etiket).FontSize(8).FontColor("#4B5563");
                                    h.Item().Text(deger).FontSize(10).Bold().FontColor("#14532D");
                                });
                            }
                        });

                    if (notVar)
                    {
                        col.Item().PaddingBottom(6).Border(0.5f).BorderColor(NotCerceve)
                           .Background(NotArkaBg).Padding(6).Column(n =>
                           {
                               n.Item().Text("NOT").FontSize(8).Bold().FontColor(KalemMetin);
                               n.Item().PaddingTop(1).Text(not!.Trim()).FontSize(10.5f).FontColor(KalemMetin);
                           });
                    }

                    col.Item().Table(t =>
                    {
                        t.ColumnsDefinition(c =>
                        {
                            // Fixed widths total 18+72+58+64 = 212pt, plus 52pt for cheques. The
                            // two relative columns split the remaining width equally, because both
                            // have weight 2.6.
                            c.ConstantColumn(18f, Unit.Point);
                            c.RelativeColumn(2.6f); // BORÇLU / KEŞİDECİ
                            c.RelativeColumn(2.6f); // MÜŞTERİ
                            c.ConstantColumn(72f, Unit.Point); // TUTAR
                            c.ConstantColumn(58f, Unit.Point); // VADE
                            // The column definition, the header and each data row test cekMi the
                            // same way, giving seven cells per row for cheques and six for notes.
                            // If one of them changed alone, cells would shift into the wrong
                            // columns.
                            if (cekMi) c.ConstantColumn(52f, Unit.Point); // ÇEK NO
                            c.ConstantColumn(64f, Unit.Point); // KİMDE
                        });
                        t.Header(h =>
                        {
                            h.Cell().Element(HeaderCell).AlignRight().Text("#").FontSize(8);
                            h.Cell().Element(HeaderCell).Text(cekMi ? "KEŞİDECİ (BORÇLU)" : "BORÇLU").FontSize(8);
                            h.Cell().Element(HeaderCell).Text("MÜŞTERİ (SON CİRO)").FontSize(8);
                            h.Cell().Element(HeaderCell).AlignRight().Text("TUTAR").FontSize(8);
                            h.Cell().Element(HeaderCell).AlignRight().Text("VADE").FontSize(8);
                            if (cekMi) h.Cell().Element(HeaderCell).Text("ÇEK NO").FontSize(8);
                            h.Cell().Element(HeaderCell).Text("KİMDE").FontSize(8);
                        });

                        // Records are printed and numbered from 1 in the order supplied; nothing
                        // is sorted here.
                        for (int i = 0; i < kayitlar.Count; i++)
                        {
                            var k = kayitlar[i];
                            t.Cell().Element(Cell).AlignRight().Text((i + 1).ToString(Tr)).FontColor(GrupBilgiGri);
                            t.Cell().Element(Cell).Text(k.BorcluGosterim);
                            t.Cell().Element(Cell).Text(k.SahipGosterim).FontColor(GrupBilgiGri);
                            t.Cell().Element(Cell).AlignRight().Text(FmtTutar(k.Tutar)).Bold().FontColor("#1F2937");
                            // An empty formatted maturity date is shown as "—".
                            t.Cell().Element(Cell).AlignRight().Text(string.IsNullOrEmpty(k.FormatlanmisVade) ? "—" : k.FormatlanmisVade);
                            if (cekMi)
                            {
                                t.Cell().Element(Cell).Text(string.IsNullOrWhiteSpace(k.BelgeNo) ? "—" : k.BelgeNo).FontColor(GrupBilgiGri);
                            }
                            t.Cell().Element(Cell).Text(k.TeslimMetni).Bold().FontColor(BekleyenAmber);
                        }
                    });

                    // The total row mirrors the table's widths. The RelativeItem covers the #,
                    // debtor and customer columns; 72pt sits under TUTAR; then empty 58pt,
                    // optional 52pt and 64pt items stand in for VADE, ÇEK NO and KİMDE. This keeps
                    // the total amount directly under the TUTAR column.
                    col.Item().PaddingTop(4).Row(r =>
                    {
                        r.RelativeItem().AlignRight().PaddingRight(6)
                            .Text($"TOPLAM ({kayitlar.Count} adet)").FontSize(10).Bold().FontColor(KalemMetin);
                        r.ConstantItem(72).AlignRight().PaddingRight(4)
                            .Text("₺" + FmtTutar(toplam)).FontSize(11).Bold().FontColor(AlacakYesil);
                        r.ConstantItem(58);
                        if (cekMi)
                        {
                            r.ConstantItem(52);
                        }
                        r.ConstantItem(64);
                    });
                });

                // Like the single-customer order list, this footer shows only the current page
                // number, without a page total.
                page.Footer().Row(r =>
                {
                    r.RelativeItem().Text("Oluşturma: " + olusturma).FontSize(8.5f).FontColor(AltColor);
                    r.RelativeItem().AlignRight().Text(x =>
                    {
                        x.Span("Sayfa ").FontSize(8.5f).FontColor(AltColor);
                        x.CurrentPageNumber().FontSize(8.5f).FontColor(AltColor);
                    });
                });
            });
        }).GeneratePdf();
    }
}
