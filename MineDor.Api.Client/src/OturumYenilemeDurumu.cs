namespace MineDor.Api.Client;

/// <summary>
/// Oturum yenilemenin paylaşılan durumu (singleton): aynı anda gelen 401'ler tek yenilemeyi
/// bekler — sürmekte olan yenileme tek <see cref="Task"/> olarak tutulur.
/// </summary>
public sealed class OturumYenilemeDurumu
{
    private readonly object _kilit = new();
    private Task<bool>? _suren;

    /// <summary>
    /// Sürmekte olan bir yenileme varsa onun sonucunu, yoksa <paramref name="yenile"/>'yi başlatıp
    /// sonucunu döndürür. Yenileme çağıranın iptalinden bağımsız çalışır.
    /// </summary>
    public Task<bool> YenileAsync(Func<Task<bool>> yenile)
    {
        lock (_kilit)
        {
            if (_suren is { IsCompleted: false }) return _suren;
            _suren = Task.Run(yenile);
            return _suren;
        }
    }
}
