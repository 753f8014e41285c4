#if WINDOWS
using System.Linq;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Models;
using MineDor.Core.Patron;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Patron ekranında gösterilen KPI şeridindeki tek bir özet kartına ait görünüme hazır veri.
/// Kartın içeriği <see cref="PatronOzetKalemi"/>'nden gelir.
/// </summary>
public sealed class PatronKpiGorunumu
{
    public PatronKpiGorunumu(PatronOzetKalemi kalem)
    {
        ArgumentNullException.ThrowIfNull(kalem);

        Kalem = kalem;
        Deger = kalem.DegerMetni;
        DegerFircasi = kalem.Vurgu == PatronVurgu.Normal
            ? PatronFircalari.Birincil
            : PatronFircalari.Vurgu(kalem.Vurgu);
        AltMetin = kalem.AdetMetni.Length > 0
            ? $"{kalem.Etiket} · {kalem.AdetMetni}"
            : kalem.Etiket;
        DurumGlifi = kalem.Vurgu switch
        {
            PatronVurgu.Olumlu => "\uE930",
            PatronVurgu.Uyari => "\uE783",
            PatronVurgu.Olumsuz => "\uE7BA",
            _ => string.Empty,
        };

        var vurguMetni = PatronOzetKurallari.VurguMetni(kalem.Vurgu);
        // Vurgu, renkten tek başına okunmasın: ekran okuyucu da durum bilgisini görür.
        ErisimAdi = string.Join(" · ", new[]
        {
            kalem.Baslik,
            Deger,
            vurguMetni.Length > 0 ? $"{vurguMetni}: {AltMetin}" : AltMetin,
        }.Where(p => p.Length > 0));
    }

    /// <summary>Ham özet kalemi.</summary>
    public PatronOzetKalemi Kalem { get; }

    public string Baslik => Kalem.Baslik;

    public string Deger { get; }

    public Brush DegerFircasi { get; }

    public string AltMetin { get; }

    public string DurumGlifi { get; }

    public bool DurumGlifiGorunur => DurumGlifi.Length > 0;

    public bool Tiklanabilir => Kalem.Tiklanabilir;

    public string ErisimAdi { get; }

    public override string ToString() => ErisimAdi;
}
#endif
