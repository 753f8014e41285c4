using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>
/// Patron raporlarının dönem seçimi: pano varsayılanı, hazır bir dönem ya da
/// özel bir tarih aralığı.
/// </summary>
public abstract record PatronDonemi
{
    /// <summary>
    /// The private constructor closes the hierarchy, so only the nested records can derive and a
    /// period is always the dashboard default, a preset or a custom range.
    /// </summary>
    private PatronDonemi()
    {
    }

    public static PatronDonemi Pano { get; } = new PanoVarsayilani();
    public abstract string Etiket { get; }

    public sealed record PanoVarsayilani : PatronDonemi
    {
        /// <summary>
        /// The dashboard default is labelled as the last-three-months preset, so its label must
        /// change along with that default.
        /// </summary>
        public override string Etiket => RaporDonemleri.Etiket(RaporDonemi.Son3Ay);
    }

    /// <summary>Listeden seçilen hazır bir dönem.</summary>
    public sealed record Hazir(RaporDonemi Donem) : PatronDonemi
    {
        public override string Etiket => RaporDonemleri.Etiket(Donem);
    }

    /// <summary>ISO tarihleriyle verilen özel bir aralık.</summary>
    public sealed record Ozel(string Baslangic, string Bitis) : PatronDonemi
    {
        /// <summary>
        /// Both ends are shown in Turkish date form, joined by an en dash with spaces.
        /// </summary>
        public override string Etiket => PatronTarih.IsoToTrTarih(Baslangic) + " – " + PatronTarih.IsoToTrTarih(Bitis);
    }
}

/// <summary>Masraf raporu için dönem ve isteğe bağlı kırılım.</summary>
public sealed record MasrafParametresi(PatronDonemi Donem, string Kirilim = null)
{
    /// <summary>
    /// The opening parameters use the dashboard default period with no breakdown.
    /// </summary>
    public static MasrafParametresi Acilis { get; } = new(PatronDonemi.Pano);
}

public sealed record StokParametresi(PatronDonemi Donem, string Kirilim = null)
{
    public static StokParametresi Acilis { get; } = new(PatronDonemi.Pano);
}

/// <summary>Nakit raporu için isteğe bağlı kırılım, proje ve merkez filtreleri.</summary>
public sealed record NakitParametresi(string Kirilim = null, string Proje = null, string Merkez = null);

/// <summary>
/// Anahtar identifies the breakdown option and Etiket is its display text.
/// </summary>
public sealed record KirilimSecenegi(string Anahtar, string Etiket);

/// <summary>
/// Raporda ayrı gösterilen bir kalem; adet birimi varsayılan olarak "belge"dir.
/// </summary>
public sealed record AyriKalem(
    string Baslik,
    string Aciklama,
    PatronTutarAdet Deger,
    bool TahsilEdilecek,
    int? DovizCinsi = null,
    string AdetBirimi = "belge");
