/*
 * Immutable records for chart data; UcluNokta carries three values and converts to a Nokta that
 * keeps its label, first two values and flag but not Ucuncul.
 */
namespace MineDor.Core.Grafik;


public sealed record UcluNokta(string Etiket, double Birincil, double Ikincil, double Ucuncul, bool VeriVar = true)
{
    public Nokta NoktaOlarak() => new Nokta(Etiket, Birincil, Ikincil, VeriVar);
}

public sealed record Kutu(double Y, double Yukseklik);

public sealed record Konum(double X, double Y);

public sealed record EtiketAraligi(double Sol, double Sag);

public sealed record HamPay(string Etiket, double? Deger, bool Kirilimsiz = false);
