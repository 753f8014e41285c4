using Microsoft.UI.Xaml;

namespace MineDor.Desktop.Views;

/// <summary>
/// Sayfa kaynaklarına temanın rozet fırçalarını yazar; XAML bu anahtarlarla
/// (ör. RozetYesilArka) seçili temanın rengini bulur.
/// </summary>
public static class XamlTemalari
{
    private static readonly string[] RozetRenkleri = { "Yesil", "Gri", "Amber", "Mavi", "Kirmizi" };

    public static void RozetleriUygula(ResourceDictionary kaynaklar)
    {
        foreach (var renk in RozetRenkleri)
        {
            foreach (var parca in new[] { "Yazi", "Arka" })
            {
                var anahtar = "Rozet" + renk + parca;
                // Paletin kendi fırçası yoksa kaynak eklenmez; varsayılan renk kalır.
                if (TemaFircalari.Kendi(anahtar) is { } firca)
                    kaynaklar[anahtar] = firca;
            }
        }
    }
}
