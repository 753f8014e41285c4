using System.Text;
using Microsoft.Windows.PushNotifications;

namespace MineDor.Desktop.Services;

/// <summary>
/// Windows Push (WNS) kanalı: desteklenip desteklenmediğini ve kayıt durumunu tutar,
/// gelen push içeriğini olay olarak yayınlar.
/// </summary>
public static class PushKanali
{
    public static bool Destekleniyor { get; private set; }
    public static bool Kayitli { get; private set; }

    /// <summary>
    /// Push içeriği (UTF-8 metin) geldi — UI thread'den gelmeyebilir.
    /// </summary>
    public static event EventHandler<string>? PushGeldi;

    /// <summary>
    /// Push alıcısını bağlar ve kaydı yapar. Hata yutulur; push kullanılamasa da uygulama çalışmaya devam eder.
    /// </summary>
    public static void ErkenKur()
    {
        try
        {
            Destekleniyor = PushNotificationManager.IsSupported();
            if (!Destekleniyor) return;
            // The handler is attached before Register so pushes arriving right after registration
            // are not missed.
            PushNotificationManager.Default.PushReceived += (_, args) =>
            {
                try
                {
                    // Decode or subscriber failures are swallowed so one bad push cannot break the
                    // receiver for later ones.
                    var payload = Encoding.UTF8.GetString(args.Payload);
                    PushGeldi?.Invoke(null, payload);
                }
                catch (Exception) { }
            };
            // Kayitli becomes true only if Register returns without throwing.
            PushNotificationManager.Default.Register();
            Kayitli = true;
        }
        catch (Exception) { Kayitli = false; }
    }
}
