namespace MineDor.Desktop.Services;

/// <summary>Geri-bildirim ekranındaki aksiyonların (ör. bir hareketi sil)
/// ilgili kayıtları da yenilemesi için hafif bir iletişim kanalı.</summary>
public static class GeriBildirimOlaylari
{
    /// <summary>
    /// Carries only the id of the notification whose action ran.
    /// </summary>
    public sealed class HareketArgs : EventArgs
    {
        public HareketArgs(long bildirimId) => BildirimId = bildirimId;

        public long BildirimId { get; }
    }

    public static event EventHandler<HareketArgs>? Hareket;

    /// <summary>
    /// Handlers run on the caller's thread, with a null sender, because the event is static.
    /// </summary>
    public static void Tetikle(long bildirimId) => Hareket?.Invoke(null, new HareketArgs(bildirimId));
}
