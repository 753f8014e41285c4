/*
 * Holds the firm's fixed identity fields, its bank IBAN list and its showroom and depot locations
 * as constants and static read-only lists that callers read directly. FirmaPaylasMetni joins the
 * identity constants into one shareable text block. Each location is a ShowroomLocation record
 * whose coordinates produce its map link.
 */
namespace MineDor.Desktop.Models;

/// <summary>Firma kimlik bilgileri, IBAN'lar ve lokasyonlar — her cihazda aynı statik liste.</summary>
public static class LorrelinStaticInfo
{
    public const string FirmaUnvan = "ÖRNEK TİCARET LTD. ŞTİ.";
    public const string FirmaAdres1 = "ÖRNEK MAH. 1. SK. NO:1";
    public const string FirmaAdres2 = "ÖRNEK İLÇE / ÖRNEK İL";
    public const string FirmaVergiDairesi = "ÖRNEK V.D.";
    public const string FirmaVergiNo = "0000000000";
    public const string FirmaEposta = "info@ornekfirma.example";
    public const string FirmaTelefon = "0 000 000 00 00";

    /// <summary>
    /// Rebuilt on every read: it joins the seven fields in a fixed order (title, two address lines,
    /// tax office, tax number, email, phone) with "\n" between them and no trailing newline.
    /// </summary>
    public static string FirmaPaylasMetni => string.Join("\n", FirmaUnvan, FirmaAdres1, FirmaAdres2, FirmaVergiDairesi, FirmaVergiNo, FirmaEposta, FirmaTelefon);

    /// <summary>Firmanın banka IBAN'ları.</summary>
    public static readonly IReadOnlyList<BankaIban> LorrelinIbanlar =
    [
        new("AKBANK", "TR00 0000 0000 0000 0000 0000 01"),
        new("FİNANSBANK", "TR00 0000 0000 0000 0000 0000 02"),
        new("İŞ BANKASI", "TR00 0000 0000 0000 0000 0000 03"),
        new("VAKIFBANK", "TR00 0000 0000 0000 0000 0000 04"),
        new("YAPIKREDİ", "TR00 0000 0000 0000 0000 0000 05"),
        new("DENİZBANK", "TR00 0000 0000 0000 0000 0000 06"),
        new("ZİRAAT", "TR00 0000 0000 0000 0000 0000 07"),
        new("HALKBANK", "TR00 0000 0000 0000 0000 0000 08"),
        new("GARANTİ", "TR00 0000 0000 0000 0000 0000 09"),
    ];
    /// <summary>
    /// Latitude and longitude are decimal degrees passed to ShowroomLocation.GoogleMapsUrl, and
    /// list order is the order callers get.
    /// </summary>
    public static readonly IReadOnlyList<ShowroomLocation> Lokasyonlar =
    [
        new("Merkez Ofis", "Örnek Mah. 1. Sk. No:1", 39.900000, 32.850000),
        new("Birinci Showroom", "Örnek Mah. 2. Cad. No:2", 39.901000, 32.851000),
        new("İkinci Showroom", "Örnek Mah. 3. Cad. No:3", 39.902000, 32.852000),
        new("Seramik Depo", "Örnek Mah. 4. Sk. No:4", 39.903000, 32.853000),
    ];
}
