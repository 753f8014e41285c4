namespace MineDor.Desktop.Services;

/// <summary>Kurulum kanalından uygulama güncellemesi: ara, indir, uygula.</summary>
public interface IUpdateService
{
    /// <summary>Uygulama kurulum paketinden mi geldi; değilse güncelleme yapılamaz.</summary>
    bool IsInstalled { get; }

    /// <summary>Yeni sürüm varsa döner, yoksa null.</summary>
    Task<PendingUpdate?> CheckAsync(CancellationToken ct = default);

    /// <summary>İlerleme yüzde olarak bildirilir.</summary>
    Task DownloadAsync(PendingUpdate update, Action<int>? progress = null, CancellationToken ct = default);

    /// <summary>Güncellemeyi uygular ve uygulamayı yeniden başlatır.</summary>
    void ApplyAndRestart(PendingUpdate update);

    /// <summary>Güncellemeyi uygulama kapandıktan sonra sessizce uygular.</summary>
    void ApplyOnExit(PendingUpdate update);
}
