/*
 * Routes a push payload by its type after PushYuku.Coz decodes it. The three portal types become
 * toasts, a geri_bildirim push fires GeriBildirimOlaylari with its id, and every other type starts
 * a KagitBittiIzleyici refresh. Each portal type's toasts carry their own group name, and a link
 * is attached when the payload has one.
 */
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;
using MineDor.Core.Bildirim;

namespace MineDor.Desktop.Services;

/// <summary>
/// Bir push'un TIPINE gore nereye gidecegi: portal (musteri web) bildirimleri
/// (<c>portal_siparis_olusturuldu</c> / <c>portal_siparis_iptal</c> / <c>portal_kart_odemesi</c>)
/// toast olarak gosterilir, geri bildirim push'unda <see cref="GeriBildirimOlaylari"/> tetiklenir,
/// diger tiplerde <see cref="KagitBittiIzleyici"/> yenilenir.
/// </summary>
public sealed class PushYonlendirici
{
    private readonly KagitBittiIzleyici _izleyici;

    private const string PortalIptalGrubu = "portal-iptal";
    private const string PortalSiparisGrubu = "portal-siparis";
    private const string PortalKartGrubu = "portal-kart";

    /// <summary>Toast'a eklenen baglanti argumaninin adi.</summary>
    public const string LinkArgumani = "link";

    public PushYonlendirici(KagitBittiIzleyici izleyici)
    {
        _izleyici = izleyici;
    }

    public void Isle(string? ham)
    {
        var yuk = PushYuku.Coz(ham);

        switch (yuk.Tip)
        {
            case "portal_siparis_iptal":
                PortalToasti(yuk, PortalIptalGrubu, "Müşteri sipariş iptal etti", acil: true);
                break;
            case "portal_kart_odemesi":
                PortalToasti(yuk, PortalKartGrubu, "Müşteri kart geçti", acil: false);
                break;
            case "portal_siparis_olusturuldu":
                PortalToasti(yuk, PortalSiparisGrubu, "Müşteri sipariş verdi", acil: false);
                break;
            case "geri_bildirim":
                // A geri_bildirim push without a BildirimId is dropped with no other action.
                if (yuk.BildirimId is { } bildirimId)
                {
                    GeriBildirimOlaylari.Tetikle(bildirimId);
                }
                break;
            default:
                // kasa_kagidi_bitti / eksik_kagit vb: kagit durumu yenilenir
                _ = _izleyici.YenileAsync();
                break;
        }
    }

    private static void PortalToasti(PushYuku yuk, string grup, string yedekBaslik, bool acil)
    {
        // An empty body means no toast at all, even when a title is present; an empty title alone
        // falls back to yedekBaslik.
        if (yuk.Govde.Length == 0)
        {
            return;
        }

        try
        {
            var builder = new AppNotificationBuilder()
                .AddText(yuk.Baslik.Length > 0 ? yuk.Baslik : yedekBaslik)
                .AddText(yuk.Govde);
            // Only portal_siparis_iptal passes acil: true, so only cancellation toasts use the
            // urgent scenario.
            if (acil)
            {
                builder.SetScenario(Microsoft.Windows.AppNotifications.Builder.AppNotificationScenario.Urgent);
            }

            var link = yuk.Link;
            // Only null skips the argument; an empty link string would still be added.
            if (link != null)
            {
                builder.AddArgument(LinkArgumani, link);
            }
            var bildirim = builder.BuildNotification();
            bildirim.Group = grup; // ayni gruptaki bildirimler birlikte toplanir
            AppNotificationManager.Default.Show(bildirim);
        }
        catch (Exception)
        {
            // toast gosterilemezse sessizce gec
        }
    }
}
