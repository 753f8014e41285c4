using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

/// <summary>Gelen belge XML'ini panoya 'xml' uzantısıyla aktar.</summary>
public static class BelgeXmlKaydet
{
    /// <summary>Gelen belge XML'ini panoya 'xml' uzantılı dosya adıyla kopyalar.</summary>
    public static Task KopyalaAsync(GelenBelge belge, byte[] bytes)
    {
        // Delivery notes and invoices get different prefixes, so the pasted file name shows which
        // kind of received document it is.
        var tip = belge.IrsaliyeMi ? "Gelen Irsaliye" : "Gelen Fatura";
        // The extension is passed explicitly because the helper's name says PDF, while these bytes
        // are XML.
        var ad = PdfDosyaAdi.Uzantili("xml", tip, PdfDosyaAdi.BelgeNo(belge.BelgeNoMetni));
        return PdfPano.PanoyaKopyalaAsync(bytes, ad);
    }
}
