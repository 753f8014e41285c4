using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

public sealed class TeklifTaslakService : ITeklifTaslakService
{
    /// <summary>Aktif tutulan fiyat teklifi taslagi; cikista/oturum degisiminde temizlenir.</summary>
    public TeklifTaslak? Taslak { get; set; }

    /// <summary>
    /// The draft is cleared only when the user becomes null on sign-out; an auth change that keeps
    /// a user keeps the draft.
    /// </summary>
    public TeklifTaslakService(IAuthService auth)
    {
        // Baska kullaniciya gecilince ONCEKI kullanicinin taslagi ekranda kalmasin.
        auth.AuthStateChanged += (_, _) =>
        {
            if (auth.CurrentUser == null)
                Taslak = null;
        };
    }

    public void Temizle() => Taslak = null;
}
