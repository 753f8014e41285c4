namespace MineDor.Desktop.Services;

/// <summary>Kullanıcının seçtiği uygulama teması; Sistem, Windows'un açık/koyu ayarını izler.</summary>
public enum UygulamaTemasi
{
    Sistem,
    Acik,
    Koyu,
    Gri,
    NordikAurora,
}
