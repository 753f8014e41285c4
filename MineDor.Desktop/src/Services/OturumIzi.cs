/*
 * Writes one JSON trace file per running process into an "oturum" folder under
 * CokmeGunlugu.Klasor, rewrites it when the signed-in user changes, and deletes it on TemizKapat.
 * On a later run, SahipsizleriTopla returns the traces whose process no longer runs. The caller
 * then either deletes a trace with Kapat or calls Basarisiz, which raises Deneme and deletes the
 * file once AzamiDeneme is reached. If the folder cannot be created, _klasor stays null, and
 * Baslat and SahipsizleriTopla do nothing.
 */
namespace MineDor.Desktop.Services;

using MineDor.Core.Abstractions;
using System.Text.Json.Serialization;

/// <summary>
/// Her çalışan örnek kendi oturum izini dosyaya yazar; temiz kapanışta iz silinir. Süreci artık
/// yaşamayan izler sahipsiz sayılıp toplanır; başarısız denemeler sayılır ve AzamiDeneme'ye
/// ulaşan iz silinir.
/// </summary>
public sealed class OturumIzi
{
    public const int AzamiDeneme = 3;

    private const string SurecAdi = "MineDor.Desktop";
    private static readonly System.TimeSpan AzamiYas = System.TimeSpan.FromDays(30);

    private readonly IAuthService _auth;
    private readonly string? _klasor;

    private string? _kendiYol;
    private Iz? _kendiIz;

    public OturumIzi(IAuthService auth)
    {
        _auth = auth;
        try
        {
            // İzler çökme günlüğü klasörünün altındaki "oturum" klasöründe tutulur.
            var gunlukKlasoru = CokmeGunlugu.Klasor;
            if (gunlukKlasoru is not null)
            {
                _klasor = System.IO.Path.Combine(gunlukKlasoru, "oturum");
                System.IO.Directory.CreateDirectory(_klasor);
            }
        }
        catch
        {
            _klasor = null;
        }
    }

    public void Baslat()
    {
        if (_klasor is null) return;
        try
        {
            using var surec = System.Diagnostics.Process.GetCurrentProcess();
            _kendiIz = new Iz(
                System.Environment.ProcessId,
                surec.StartTime.ToUniversalTime(),
                CokmeGunlugu.Surum,
                CokmeGunlugu.AktifKullanici,
                0);
            // The file is named by pid, so each live process owns exactly one file.
            _kendiYol = System.IO.Path.Combine(_klasor, $"{System.Environment.ProcessId}.json");
            Yaz(_kendiYol, _kendiIz);
            // The subscription comes last, so a failed write never leaves a handler attached to a
            // half-set trace.
            _auth.AuthStateChanged += KullaniciDegisti;
        }
        catch
        {
            // With _kendiYol null, KullaniciDegisti and TemizKapat skip the file.
            _kendiYol = null;
        }
    }

    public void TemizKapat()
    {
        try
        {
            _auth.AuthStateChanged -= KullaniciDegisti;
            if (_kendiYol is not null && System.IO.File.Exists(_kendiYol))
                System.IO.File.Delete(_kendiYol);
            CokmeGunlugu.Bilgi("oturum temiz kapandi");
        }
        catch
        {
        }
    }

    public System.Collections.Generic.IReadOnlyList<Iz> SahipsizleriTopla()
    {
        if (_klasor is null) return System.Array.Empty<Iz>();
        var sonuc = new System.Collections.Generic.List<Iz>();
        try
        {
            foreach (var yol in System.IO.Directory.EnumerateFiles(_klasor, "*.json"))
            {
                try
                {
                    var okunan = Oku(yol);
                    // Unreadable traces (Oku returns null) and traces started more than 30 days
                    // ago are deleted instead of returned.
                    if (okunan is null || System.DateTime.UtcNow - okunan.BaslangicUtc > AzamiYas)
                    {
                        System.IO.File.Delete(yol);
                        continue;
                    }
                    if (SurecYasiyor(okunan)) continue;
                    // Yol is excluded from JSON, so it is filled in here from the enumerated path.
                    // Kapat and Basarisiz need it to find the file.
                    sonuc.Add(okunan with { Yol = yol });
                }
                catch
                {
                }
            }
        }
        catch
        {
        }
        return sonuc;
    }

    public static void Kapat(Iz iz)
    {
        try
        {
            if (iz.Yol is not null) System.IO.File.Delete(iz.Yol);
        }
        catch
        {
        }
    }

    public static void Basarisiz(Iz iz)
    {
        try
        {
            if (iz.Yol is null) return;
            // With AzamiDeneme 3, a trace at Deneme 0 is rewritten as 1, then as 2. On the third
            // failure, 2+1>=3, so the file is deleted.
            if (iz.Deneme + 1 >= AzamiDeneme)
            {
                System.IO.File.Delete(iz.Yol);
                return;
            }
            Yaz(iz.Yol, iz with { Deneme = iz.Deneme + 1 });
        }
        catch
        {
        }
    }

    private void KullaniciDegisti(object? gonderen, System.EventArgs e)
    {
        try
        {
            if (_kendiYol is null || _kendiIz is null) return;
            // Kullanici becomes null when no user is signed in.
            _kendiIz = _kendiIz with { Kullanici = _auth.CurrentUser?.KullaniciAdi };
            Yaz(_kendiYol, _kendiIz);
        }
        catch
        {
        }
    }

    private static bool SurecYasiyor(Iz iz)
    {
        try
        {
            using var surec = System.Diagnostics.Process.GetProcessById(iz.Pid);
            // A live process with the same pid counts only if its name matches and its start time
            // is within 2 seconds of the recorded one. This keeps a reused pid from hiding an
            // orphaned trace.
            return surec.ProcessName.Equals(SurecAdi, System.StringComparison.OrdinalIgnoreCase)
                && System.Math.Abs((surec.StartTime.ToUniversalTime() - iz.BaslangicUtc).TotalSeconds) < 2;
        }
        catch (System.ArgumentException)
        {
            // No process has this pid, so the trace is orphaned. Any other error is treated as
            // alive, and the trace is kept.
            return false;
        }
        catch
        {
            return true;
        }
    }

    private static Iz? Oku(string yol)
    {
        try
        {
            return System.Text.Json.JsonSerializer.Deserialize<Iz>(System.IO.File.ReadAllBytes(yol));
        }
        catch
        {
            return null;
        }
    }

    private static void Yaz(string yol, Iz iz)
    {
        try
        {
            System.IO.File.WriteAllBytes(yol, System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(iz));
        }
        catch
        {
        }
    }

    public sealed record Iz(int Pid, System.DateTime BaslangicUtc, string? Surum, string? Kullanici, int Deneme)
    {
        [JsonIgnore]
        public string? Yol { get; init; }
    }
}
