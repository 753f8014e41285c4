namespace MineDor.Core.Patron;

/// <summary>
/// Patron paneli planlanan-ödeme listesinin firma süzgeci: tüm firmalar,
/// Mikro ya da adıyla seçilen tek firma.
/// </summary>
public abstract record OdemeFirmaSuzgeci
{
    /// <summary>Adıyla seçilen tek firma.</summary>
    public sealed record Firma(string Ad) : OdemeFirmaSuzgeci
    {
        public override string Etiket => Ad;
    }

    /// <summary>Tüm firmalar (süzgeçsiz).</summary>
    private sealed record HepsiSecimi : OdemeFirmaSuzgeci
    {
        public override string Etiket => "Hepsi";
    }

    /// <summary>Mikro seçimi.</summary>
    private sealed record MikroSecimi : OdemeFirmaSuzgeci
    {
        public override string Etiket => "Mikro";
    }

    /// <summary>
    /// Single shared instances; record equality also makes any two Hepsi values compare equal.
    /// </summary>
    public static OdemeFirmaSuzgeci Hepsi { get; } = new HepsiSecimi();

    public static OdemeFirmaSuzgeci Mikro { get; } = new MikroSecimi();

    /// <summary>
    /// The private constructor limits subtypes to the nested ones, so Hepsi, Mikro and Firma are
    /// the only choices.
    /// </summary>
    private OdemeFirmaSuzgeci()
    {
    }

    public abstract string Etiket { get; }
}
