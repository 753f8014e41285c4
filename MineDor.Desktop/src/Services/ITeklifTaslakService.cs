using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>Yarım kalan fiyat teklifi taslağını ekranlar arasında tutar.</summary>
public interface ITeklifTaslakService
{
    TeklifTaslak? Taslak { get; set; }

    void Temizle();
}
