using System.Globalization;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Makbuz detayındaki bir çek/senet kalemi ve o kalemde düzelt/sil düğmelerinin görünürlüğü.
/// Düzelt penceresi vadeyi ve tutarı buradan doldurur.
/// </summary>
public sealed record MakbuzKalemGoruntu(TahsilatMakbuzKalem Kalem, bool DuzeltGoster, bool SilGoster)
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Vade önce ISO alandan, yoksa "dd.MM.yyyy" metninden okunur; ikisi de okunamazsa bugün.
    /// </summary>
    public DateTimeOffset VadeSecimi
    {
        get
        {
            if (DateTime.TryParseExact(Kalem.VadeIso, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var iso))
                return new DateTimeOffset(iso);
            if (DateTime.TryParseExact(Kalem.Vade, "dd.MM.yyyy", Tr, DateTimeStyles.None, out var metin))
                return new DateTimeOffset(metin);
            return new DateTimeOffset(DateTime.Today);
        }
    }

    /// <summary>Tutar kutusunun başlangıç metni: binlik ayırıcısız, en çok iki ondalık.</summary>
    public string TutarGiris => Kalem.Tutar.ToString("0.##", Tr);
}
