namespace MineDor.Desktop.Services;

/// <summary>
/// Esc ile geri dönüşü kendisi ele alan sayfa (ör. kaydedilmemiş veri varken onay sormak için).
/// </summary>
public interface IGeriIsteyenSayfa
{
    void GeriIste();
}
