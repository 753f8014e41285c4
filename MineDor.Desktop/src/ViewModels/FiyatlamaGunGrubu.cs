/*
 * Wraps one day's summary in the pricing queue, passing its key, records and total straight
 * through and formatting them for display. Only the open/closed flag can change, and each change
 * also notifies the arrow glyph and tooltip so both switch together.
 */
using System.Collections.Generic;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Api.Client.Dtos;

namespace MineDor.Desktop.ViewModels;

/// <summary>Fiyatlama kuyruğunda tek bir "iş günü" grubu — tarih başlığı + açılır/kapanır alt kağıtlar.</summary>
public sealed partial class FiyatlamaGunGrubu : ObservableObject
{
    /// <summary>
    /// Turkish formatting groups with dots and uses a decimal comma, so 1234.5 becomes "1.234,50".
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");
    private readonly FiyatlamaGunOzeti _ozet;

    public FiyatlamaGunGrubu(FiyatlamaGunOzeti ozet, bool acik)
    {
        _ozet = ozet;
        Acik = acik;
    }

    public string GunAnahtari => _ozet.GunAnahtari;

    public IReadOnlyList<FiyatlamaListeDto> Kayitlar => _ozet.Kayitlar;

    public decimal ToplamTutar => _ozet.ToplamTutar;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(OkGlyph))]
    [NotifyPropertyChangedFor(nameof(OkIpucu))]
    private bool _acik;

    public string TarihGosterim => GunAnahtari.Length > 0 ? IsoGunTr(GunAnahtari) : "Tarihsiz";

    public string KagitSayisiText => $"{Kayitlar.Count} kağıt";

    public string ToplamTutarText => "₺" + ToplamTutar.ToString("N2", Tr);

    public string OkGlyph => Acik ? "\uE70E" : "\uE70D";

    public string OkIpucu => Acik ? "Günü daralt" : "Günü genişlet";

    private static string IsoGunTr(string iso)
    {
        var parcalar = iso.Split('-');
        // Three hyphen-separated parts are reordered to day.month.year, with day and month padded
        // to two digits. Any other shape is returned unchanged.
        return parcalar.Length == 3 ? $"{parcalar[2].PadLeft(2, '0')}.{parcalar[1].PadLeft(2, '0')}.{parcalar[0]}" : iso;
    }
}
