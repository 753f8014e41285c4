namespace MineDor.Core.Models
{
    /// <summary>Bir hesap profiline seçilen tek hesap.</summary>
    public sealed record PatronHesap(
        /// <summary>Hesabın ait olduğu firma kodu.</summary>
        string FirmaKod,
        /// <summary>Hesap kodu.</summary>
        string Kod,
        /// <summary>Hesap adı.</summary>
        string Ad,
        /// <summary>Hesabın ait olduğu grubun kodu.</summary>
        string GrupKod,
        /// <summary>Hesabın bakiyesi.</summary>
        double Bakiye,
        /// <summary>En son hareketin kayıt tarihi ("yyyy-AA-gg").</summary>
        string SonHareketTarihi);
}
