namespace MineDor.Desktop.Services;

/// <summary>Stok resmi ön izlemesinin sonucu; ağ hatası "resim yok" sayılmaz.</summary>
public enum StokOnizlemeDurumu
{
    Yuklendi,
    ResimYok,
    Hata,
}
