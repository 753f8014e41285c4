using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Çok çağrılan / yavaş uç nokta satırı; sayılar metin olarak hazır gelir.
/// </summary>
public sealed record NabizEndpointGoruntu(
    string Method,
    string Route,
    string CagriText,
    int OrtMs,
    string OrtMsText,
    string MaxMsText,
    bool YavasVurgu)
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Yavaş listesinde ortalama süre eşik üstündeyse vurgulanır; çok çağrılan listesinde vurgu yok.
    /// </summary>
    public static NabizEndpointGoruntu From(NabizEndpoint e, bool yavas = false) => new(
        e.Method,
        e.Route,
        $"{e.Cagri.ToString("N0", Tr)} çağrı",
        e.OrtMs,
        $"ort {e.OrtMs.ToString("N0", Tr)} ms",
        $"max {e.MaxMs.ToString("N0", Tr)} ms",
        yavas);
}

/// <summary>Bugünün hata satırı: yöntem, yol, durum kodu ve adet metni.</summary>
public sealed record NabizHataGoruntu(
    string Method,
    string Route,
    int StatusCode,
    string AdetText);

/// <summary>
/// API çökme kaydı satırı; ayrıntısı açılıp kapanır. Açık kayıtlar yenilemede
/// <see cref="Anahtar"/> ile eşlenip açık kalır.
/// </summary>
public sealed partial class NabizApiCokmeKaydiGoruntu : ObservableObject
{
    public NabizApiCokmeKaydiGoruntu(NabizApiCokmeKaydi kayit, bool acik)
    {
        Kayit = kayit;
        Anahtar = AnahtarOf(kayit);
        Acik = acik;
    }

    public NabizApiCokmeKaydi Kayit { get; }

    /// <summary>Kaydın kimliği: zaman + tür + modül.</summary>
    public string Anahtar { get; }

    [ObservableProperty]
    public partial bool Acik { get; set; }

    public static string AnahtarOf(NabizApiCokmeKaydi k) => $"{k.ZamanUtc}|{k.Tur}|{k.Modul}";

    [RelayCommand]
    private void AcKapa() => Acik = !Acik;
}

/// <summary>
/// Nabız cihaz bölümü (personel / müşteri): açıldığında ilk kez yüklenir; kullanıcılar
/// gruplanmış satırlar olarak gösterilir.
/// </summary>
public sealed partial class NabizCihazBolumu : ObservableObject
{
    private readonly NabizCihazGrubu _grup;
    private readonly IGelistiriciService _service;
    private readonly Func<IEnumerable<NabizKullaniciCihazlari>, IEnumerable<NabizCihazGrupGoruntu>> _donustur;

    public NabizCihazBolumu(
        NabizCihazGrubu grup,
        IGelistiriciService service,
        Func<IEnumerable<NabizKullaniciCihazlari>, IEnumerable<NabizCihazGrupGoruntu>> donustur)
    {
        _grup = grup;
        _service = service;
        _donustur = donustur;
    }

    public string Baslik => _grup.Baslik;

    public BulkObservableCollection<NabizCihazGrupGoruntu> Kullanicilar { get; } = new();

    /// <summary>Bölüm açık mı; ilk açılışta liste yüklenir.</summary>
    [ObservableProperty]
    public partial bool Acik { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(YukleniyorMetniGoster), nameof(BosGoster))]
    public partial bool Yukleniyor { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HataVar), nameof(BosGoster))]
    public partial string? Hata { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SayacVar))]
    public partial string SayacText { get; set; } = string.Empty;

    /// <summary>En az bir kez yüklendi mi.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BosGoster))]
    public partial bool Yuklendi { get; set; }

    public bool SayacVar => SayacText.Length > 0;
    public bool HataVar => !string.IsNullOrWhiteSpace(Hata);

    /// <summary>Liste henüz gelmediyse yükleniyor metni; dolu liste yenilenirken satırlar kalır.</summary>
    public bool YukleniyorMetniGoster => Yukleniyor && Kullanicilar.Count == 0;

    public bool BosGoster => Yuklendi && !Yukleniyor && !HataVar && Kullanicilar.Count == 0;

    partial void OnAcikChanged(bool value)
    {
        // Only the first opening loads; later openings show what was loaded until a refresh.
        if (value && !Yuklendi && !Yukleniyor)
            _ = YukleAsync();
    }

    [RelayCommand]
    public async Task YukleAsync()
    {
        if (Yukleniyor) return;
        Yukleniyor = true;
        Hata = null;
        try
        {
            var liste = await _service.GetNabizCihazlariAsync(_grup).ConfigureAwait(true);
            Kullanicilar.ReplaceAll(_donustur(liste).ToList());
            var cihaz = liste.Sum(k => k.Cihazlar.Count);
            SayacText = $"{liste.Count} kullanıcı · {cihaz} cihaz";
            Yuklendi = true;
        }
        catch (Exception ex)
        {
            Hata = "Cihazlar alınamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            Yukleniyor = false;
        }
    }
}
