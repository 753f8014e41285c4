/*
 * Produces a one-sheet .xlsx workbook as a byte array from an XlsxSayfa whose rows hold XlsxHucre
 * values. Uret renders the sheet XML first. While it does, HucreYaz gathers every distinct
 * XlsxStil into a shared list and writes that style's index into the cell, so styles.xml can only
 * be built from the list afterwards. StilXml turns each listed style into one cellXfs entry and
 * pools identical fonts, fills and borders through Sira. All parts are then stored as UTF-8 zip
 * entries linked by fixed relationship ids.
 */
using System.IO.Compression;

namespace MineDor.Core.Util;

/// <summary>
/// Excel (.xlsx) hücre stili.
/// </summary>
public sealed record XlsxStil
{
    public bool Kalin { get; init; }
    /// <summary>
    /// Colours are written after an FF alpha prefix, so a six-digit hex RGB value is expected here
    /// and in Zemin.
    /// </summary>
    public string? Renk { get; init; }
    public string? Zemin { get; init; }
    public XlsxBicim Bicim { get; init; } = XlsxBicim.Genel;
    public XlsxHiza Hiza { get; init; } = XlsxHiza.Sol;
    public int Girinti { get; init; }
    public bool AltCizgi { get; init; }
    public double Punto { get; init; } = 11;
    /// <summary>
    /// Uret seeds the style list with this instance, so it and every style equal to it by record
    /// value map to style index 0.
    /// </summary>
    public static readonly XlsxStil Varsayilan = new();
}

public readonly record struct XlsxHucre(string? Metin, decimal? Sayi, string? Formul, XlsxStil Stil)
{
    /// <summary>
    /// A null style is passed on as null, and HucreYaz later substitutes Varsayilan.
    /// </summary>
    public static XlsxHucre Bos(XlsxStil? stil = null) => new(null, null, null, stil!);
    public static XlsxHucre Yazi(string? metin, XlsxStil? stil = null) =>
        new(string.IsNullOrWhiteSpace(metin) ? null : metin, null, null, stil!);
    public static XlsxHucre Deger(decimal? sayi, XlsxStil? stil = null) => new(null, sayi, null, stil!);
    /// <summary>
    /// Stores the date as a serial day count from SeriBasi; for example, 2024-01-01 becomes 45292.
    /// It also copies the style with the date format forced. A null date gives a cell with no
    /// value.
    /// </summary>
    public static XlsxHucre Gun(DateOnly? gun, XlsxStil? stil = null)
    {
        var zaman = gun?.ToDateTime(TimeOnly.MinValue);
        return new(null, zaman is null ? null : (decimal?)(zaman.Value - SeriBasi).TotalDays, null,
            (stil ?? XlsxStil.Varsayilan) with { Bicim = XlsxBicim.Tarih });
    }
    /// <summary>
    /// The formula is written as is, and onbellek, if present, is stored as the cell's cached
    /// value.
    /// </summary>
    public static XlsxHucre Hesap(string formul, decimal? onbellek, XlsxStil? stil = null) =>
        new(null, onbellek, formul, stil!);
    private static readonly DateTime SeriBasi = new(1899, 12, 30);
}

public sealed class XlsxSayfa
{
    public string Ad { get; init; } = "Sayfa1";
    public int DondurulanSatir { get; set; }
    /// <summary>Otomatik süzgeç aralığı (üst, sol, alt, sağ).</summary>
    public (int Ust, int Sol, int Alt, int Sag)? Suzgec { get; set; }
    /// <summary>
    /// Entry i sets the width of column i+1, and columns beyond the list keep the default width.
    /// </summary>
    public IList<double> KolonGenislikleri { get; } = new List<double>();
    /// <summary>
    /// Each row is written from column A onward with one cell per entry and no gaps. Rows are
    /// numbered from 1 in list order.
    /// </summary>
    public IList<IReadOnlyList<XlsxHucre>> Satirlar { get; } = new List<IReadOnlyList<XlsxHucre>>();
    public void Ekle(params XlsxHucre[] hucreler) => Satirlar.Add(hucreler);
}

/// <summary>
/// Tek sayfalık .xlsx (Office Open XML) dosyası üretir: hücre stilleri, sütun genişlikleri,
/// dondurulan satırlar ve otomatik süzgeçle.
/// </summary>
public static class XlsxYazici
{
    private static readonly System.Globalization.CultureInfo Inv = System.Globalization.CultureInfo.InvariantCulture;

    /// <summary>0 tabanlı sütun sırasının harf adı: 0 → A, 25 → Z, 26 → AA.</summary>
    public static string KolonAdi(int indeks)
    {
        var ad = string.Empty;
        // Uses bijective base 26 with no zero digit. For 26, n starts at 27 and gives 'A' as the
        // last letter; then n becomes 1 and gives another 'A', so the result is "AA".
        for (var n = indeks + 1; n > 0; n = (n - 1) / 26)
        {
            ad = (char)('A' + (n - 1) % 26) + ad;
        }
        return ad;
    }

    public static byte[] Uret(XlsxSayfa sayfa)
    {
        ArgumentNullException.ThrowIfNull(sayfa);
        // Seeding the default style makes it cellXfs entry 0, the workbook's default cell format.
        var stiller = new List<XlsxStil> { XlsxStil.Varsayilan };
        // Rendering the sheet first fills stiller, and StilXml needs that list complete when
        // styles.xml is written below.
        var sayfaXml = SayfaXml(sayfa, stiller);

        using var bellek = new MemoryStream();
        // leaveOpen keeps bellek usable after the archive is disposed. Disposing the archive is
        // what finishes the zip, so ToArray must come after this block.
        using (var zip = new ZipArchive(bellek, ZipArchiveMode.Create, leaveOpen: true))
        {
            Yaz(zip, "[Content_Types].xml",
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" +
                "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>" +
                "<Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>" +
                "<Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/>" +
                "</Types>");
            Yaz(zip, "_rels/.rels",
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" +
                "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/>" +
                "</Relationships>");
            // When a filter is set, the workbook also defines the hidden _FilterDatabase name for
            // the same range in absolute form, qualified by the quoted sheet name.
            var suzgecAdi = sayfa.Suzgec is { } s
                ? $"<definedNames><definedName name=\"_xlnm._FilterDatabase\" localSheetId=\"0\" hidden=\"1\">'{Esc(sayfa.Ad).Replace("'", "''")}'!{Aralik(s, mutlak: true)}</definedName></definedNames>"
                : string.Empty;
            Yaz(zip, "xl/workbook.xml",
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" +
                "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                $"<sheets><sheet name=\"{Esc(sayfa.Ad)}\" sheetId=\"1\" r:id=\"rId1\"/></sheets>{suzgecAdi}</workbook>");
            Yaz(zip, "xl/_rels/workbook.xml.rels",
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" +
                "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/>" +
                "<Relationship Id=\"rId2\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles\" Target=\"styles.xml\"/>" +
                "</Relationships>");
            Yaz(zip, "xl/worksheets/sheet1.xml", sayfaXml);
            Yaz(zip, "xl/styles.xml", StilXml(stiller));
        }
        return bellek.ToArray();
    }

    private static string SayfaXml(XlsxSayfa sayfa, List<XlsxStil> stiller)
    {
        var b = new System.Text.StringBuilder();
        b.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
        b.Append("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">");
        if (sayfa.DondurulanSatir > 0)
        {
            // Freezes the first DondurulanSatir rows; for 2, the split is at 2 and the scrollable
            // area starts at A3.
            b.Append("<sheetViews><sheetView workbookViewId=\"0\">")
             .Append($"<pane ySplit=\"{sayfa.DondurulanSatir}\" topLeftCell=\"A{sayfa.DondurulanSatir + 1}\" activePane=\"bottomLeft\" state=\"frozen\"/>")
             .Append("</sheetView></sheetViews>");
        }
        if (sayfa.KolonGenislikleri.Count > 0)
        {
            b.Append("<cols>");
            for (var i = 0; i < sayfa.KolonGenislikleri.Count; i++)
            {
                // Invariant culture keeps the decimal separator a dot whatever the machine's
                // culture.
                b.Append($"<col min=\"{i + 1}\" max=\"{i + 1}\" width=\"{sayfa.KolonGenislikleri[i].ToString(Inv)}\" customWidth=\"1\"/>");
            }
            b.Append("</cols>");
        }
        b.Append("<sheetData>");
        for (var r = 0; r < sayfa.Satirlar.Count; r++)
        {
            b.Append($"<row r=\"{r + 1}\">");
            var satir = sayfa.Satirlar[r];
            for (var c = 0; c < satir.Count; c++)
            {
                // The address joins column letters and the 1-based row, so c = 1 in the first row
                // gives "B1".
                HucreYaz(b, $"{KolonAdi(c)}{r + 1}", satir[c], stiller);
            }
            b.Append("</row>");
        }
        b.Append("</sheetData>");
        // In the worksheet element order, autoFilter follows sheetData. Here the range is written
        // in relative form.
        if (sayfa.Suzgec is { } s) b.Append($"<autoFilter ref=\"{Aralik(s, mutlak: false)}\"/>");
        b.Append("</worksheet>");
        return b.ToString();
    }

    private static void HucreYaz(System.Text.StringBuilder b, string adres, XlsxHucre h, List<XlsxStil> stiller)
    {
        // Factory methods pass a null style through, so null falls back to the default here.
        var stil = h.Stil ?? XlsxStil.Varsayilan;
        // IndexOf uses record value equality, so styles built separately but with identical values
        // share one index. A new style is appended, and its position becomes s.
        var s = stiller.IndexOf(stil);
        if (s < 0)
        {
            stiller.Add(stil);
            s = stiller.Count - 1;
        }
        // A formula takes precedence over a number, and a number over text. A cell with none of
        // them is written empty but keeps its style.
        if (h.Formul is not null)
        {
            b.Append($"<c r=\"{adres}\" s=\"{s}\"><f>{Esc(h.Formul)}</f>");
            if (h.Sayi is { } onbellek) b.Append($"<v>{onbellek.ToString(Inv)}</v>");
            b.Append("</c>");
        }
        else if (h.Sayi is { } sayi)
        {
            b.Append($"<c r=\"{adres}\" s=\"{s}\"><v>{sayi.ToString(Inv)}</v></c>");
        }
        else if (h.Metin is not null)
        {
            // Text is stored inline rather than in a shared string table, with xml:space preserve
            // so leading and trailing spaces survive. Whitespace-only text never reaches here,
            // because Yazi turns it into null.
            b.Append($"<c r=\"{adres}\" s=\"{s}\" t=\"inlineStr\"><is><t xml:space=\"preserve\">{Esc(h.Metin)}</t></is></c>");
        }
        else
        {
            b.Append($"<c r=\"{adres}\" s=\"{s}\"/>");
        }
    }

    private static string StilXml(List<XlsxStil> stiller)
    {
        var fontlar = new List<string>();
        // Fills 0 and 1 are the two reserved entries SpreadsheetML expects (none and gray125), so
        // custom fills start at index 2 and unfilled styles reuse fill 0.
        var zeminler = new List<string> { "<fill><patternFill patternType=\"none\"/></fill>", "<fill><patternFill patternType=\"gray125\"/></fill>" };
        var kenarlar = new List<string> { "<border><left/><right/><top/><bottom/><diagonal/></border>" };
        var xf = new System.Text.StringBuilder();
        foreach (var st in stiller)
        {
            var font = "<font>" + (st.Kalin ? "<b/>" : string.Empty) + $"<sz val=\"{st.Punto.ToString(Inv)}\"/>" +
                       (st.Renk is { } renk ? $"<color rgb=\"FF{renk}\"/>" : string.Empty) + "<name val=\"Calibri\"/></font>";
            var zemin = st.Zemin is { } z
                ? $"<fill><patternFill patternType=\"solid\"><fgColor rgb=\"FF{z}\"/><bgColor indexed=\"64\"/></patternFill></fill>"
                : zeminler[0];
            var kenar = st.AltCizgi
                ? "<border><left/><right/><top/><bottom style=\"thin\"><color rgb=\"FFD1D5DB\"/></bottom><diagonal/></border>"
                : kenarlar[0];
            // Sira returns the index of an identical XML fragment or appends a new one. As a
            // result, styles that differ only in alignment or number format share the same font,
            // fill and border.
            var fi = Sira(fontlar, font);
            var zi = Sira(zeminler, zemin);
            var ki = Sira(kenarlar, kenar);
            var hiza = st.Hiza == XlsxHiza.Sag ? "right" : "left";
            var girinti = st.Girinti > 0 ? $" indent=\"{st.Girinti}\"" : string.Empty;
            // Writes one xf per listed style in list order, so the s index written by HucreYaz
            // points at the matching xf. Any alignment other than Sag becomes left.
            xf.Append($"<xf numFmtId=\"{BicimNo(st.Bicim)}\" fontId=\"{fi}\" fillId=\"{zi}\" borderId=\"{ki}\" xfId=\"0\" applyNumberFormat=\"1\" applyFont=\"1\" applyFill=\"1\" applyBorder=\"1\" applyAlignment=\"1\">")
              .Append($"<alignment horizontal=\"{hiza}\" vertical=\"center\"{girinti}/></xf>");
        }
        return "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" +
               "<styleSheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">" +
               "<numFmts count=\"4\">" +
               "<numFmt numFmtId=\"164\" formatCode=\"#,##0.###\"/>" +
               "<numFmt numFmtId=\"165\" formatCode=\"#,##0.00##\"/>" +
               "<numFmt numFmtId=\"166\" formatCode=\"#,##0.00\"/>" +
               "<numFmt numFmtId=\"167\" formatCode=\"dd.mm.yyyy\"/>" +
               "</numFmts>" +
               $"<fonts count=\"{fontlar.Count}\">{string.Concat(fontlar)}</fonts>" +
               $"<fills count=\"{zeminler.Count}\">{string.Concat(zeminler)}</fills>" +
               $"<borders count=\"{kenarlar.Count}\">{string.Concat(kenarlar)}</borders>" +
               "<cellStyleXfs count=\"1\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\"/></cellStyleXfs>" +
               $"<cellXfs count=\"{stiller.Count}\">{xf}</cellXfs>" +
               "<cellStyles count=\"1\"><cellStyle name=\"Normal\" xfId=\"0\" builtinId=\"0\"/></cellStyles>" +
               "</styleSheet>";
    }

    private static int BicimNo(XlsxBicim bicim) => bicim switch
    {
        XlsxBicim.Sayi => 3,
        XlsxBicim.Miktar => 164,
        XlsxBicim.Fiyat => 165,
        XlsxBicim.Para => 166,
        XlsxBicim.Tarih => 167,
        _ => 0,
    };

    private static int Sira(List<string> liste, string oge)
    {
        var i = liste.IndexOf(oge);
        if (i >= 0) return i;
        liste.Add(oge);
        return liste.Count - 1;
    }

    /// <summary>(üst, sol, alt, sağ): satırlar 1 tabanlı, sütunlar 0 tabanlı.</summary>
    private static string Aralik((int Ust, int Sol, int Alt, int Sag) a, bool mutlak)
    {
        // For (1, 0, 10, 3), this yields "$A$1:$D$10" when absolute and "A1:D10" otherwise.
        var d = mutlak ? "$" : string.Empty;
        return $"{d}{KolonAdi(a.Sol)}{d}{a.Ust}:{d}{KolonAdi(a.Sag)}{d}{a.Alt}";
    }

    private static void Yaz(ZipArchive zip, string ad, string icerik)
    {
        var giris = zip.CreateEntry(ad, CompressionLevel.Optimal);
        using var akis = giris.Open();
        // UTF8Encoding(false) writes no byte order mark, so each entry starts directly with the
        // XML declaration.
        var bayt = new System.Text.UTF8Encoding(false).GetBytes(icerik);
        akis.Write(bayt, 0, bayt.Length);
    }

    /// <summary>
    /// SecurityElement.Escape replaces &lt;, &gt;, &amp;, quotes and apostrophes with XML entities.
    /// Its null result for null input becomes an empty string.
    /// </summary>
    private static string Esc(string metin) => System.Security.SecurityElement.Escape(metin) ?? string.Empty;
}
