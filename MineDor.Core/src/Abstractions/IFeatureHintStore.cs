namespace MineDor.Core.Abstractions;

/// <summary>
/// Yeni çıkan bir özellik yüzeyini "Yeni" rozetiyle işaretlemek için durumu tutar.
/// </summary>
public interface IFeatureHintStore
{
    /// <summary>Rozet gösterilmeli mi; süre <paramref name="gunSayisi"/> gün (varsayılan 7).</summary>
    bool RozetGosterilmeliMi(string key, int gunSayisi = 7);

    /// <summary>Rozetin ilk görülme zamanını damgalar.</summary>
    void RozetDamgala(string key);

    /// <summary>Görüldü olarak işaretlenmiş mi.</summary>
    bool GorulduMu(string key);

    /// <summary>İlgili yüzeye ilk dokunuşta çağrılır; rozet bir daha gösterilmez.</summary>
    void GorulduOlarakIsaretle(string key);
}
