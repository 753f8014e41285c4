namespace MineDor.Core.Models
{
    /// <summary>Bir hesap profiline seçilen bir hesap grubunun üye hesapları boyunca toplamı.</summary>
    public sealed record PatronHesapGrubu(
        /// <summary>Grubun kodu.</summary>
        string Kod,
        /// <summary>Grubun adı.</summary>
        string Ad,
        /// <summary>Grubun bakiyesi.</summary>
        double Bakiye,
        /// <summary>Grubun üye hesap sayısı.</summary>
        int HesapSayisi);
}
