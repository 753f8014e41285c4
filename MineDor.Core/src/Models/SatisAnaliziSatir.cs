namespace MineDor.Core.Models
{
    // Satış Analizi — kırılıma göre Ciro/Maliyet/Kâr ve belge sayısı.

    /// <summary>
    /// Bir kırılım boyutunda ciro, maliyet ve kârı olan tek satır.
    /// </summary>
    public sealed partial record SatisAnaliziSatir(
        string  Anahtar,
        string  Etiket,
        string  AltEtiket,
        decimal CiroKdvHaric,
        decimal CiroKdvDahil,
        decimal IadeKdvHaric,
        decimal? MaliyetliCiro,
        decimal? Maliyet,
        decimal? Kar,
        decimal? KarYuzde,
        int     BelgeSayisi,
        int     SatirSayisi,
        string  Seri,
        int?    Sira,
        string  Tarih,
        string  FaturaGuid,
        bool    Iade)
    {
        /// <summary>Anahtar doluysa true; satırın detayına inilebilir.</summary>
        public bool DrillEdilebilir => !string.IsNullOrEmpty(Anahtar);

        /// <summary>Bunun bir kırılım değeri değil, "(Atanmamış)" bölümü olduğu.</summary>
        public bool AtanmamisMi => Anahtar == "(Atanmamış)";

        /// <summary>Maliyetli ciro ya da kâr sıfırdan farklıysa true.</summary>
        public bool KarKapsamVar => MaliyetliCiro.GetValueOrDefault() != 0 || Kar.GetValueOrDefault() != 0;

        /// <summary>Arama kutusu için önceden normalize edilmiş birleşik metin — her
        /// tuşa basımında yeniden üretmeyelim.</summary>
        public string AramaSamani { get; } = TurkceArama.Normalize(Etiket + " " + AltEtiket);
    }
}
