/*
 * Holds the state of a user-administration screen. It loads the full user list and the assignable
 * roles from _api and filters them into Gosterilen by active or closed state. It sends account
 * creation, password reset, role change and open/close requests back to the server. Each of these
 * request methods marks IslemYapilanId while its request runs, clears it afterwards, then reloads
 * through YenileAsync so that counts, the visible list and the selection are rebuilt from fresh
 * data. The selection is remembered by id in _seciliId, so ListeyiTazele can find the same user
 * again after each reload or filter switch.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// "Kullanıcı Yönetimi" ekranının üzerinde çalıştığı durum.
///
/// Ekranın yaptığı her iş sunucu tarafındadır: hesap açılır, şifre yenilenir,
/// rol değiştirilir, hesap kapatılır. Bu sınıf yalnızca isteği gönderir ve
/// sonucu gösterir — şifreyi kendi üretmez, rol kuralını kendi denetlemez.
/// </summary>
public sealed partial class KullaniciYonetimiViewModel : ObservableObject
{
    private readonly ILorrelinApi _api;

    /// <summary>
    /// IlkYukleme starts true and is cleared only in YenileAsync's finally block. The first-load
    /// state therefore lasts until the first load ends, whether it succeeded, failed or was
    /// cancelled.
    /// </summary>
    public KullaniciYonetimiViewModel(ILorrelinApi api)
    {
        _api = api;
        Gosterilen = new BulkObservableCollection<KullaniciSatiriDto>();
        AtanabilirRoller = new BulkObservableCollection<string>();
        IlkYukleme = true;
    }

    /// <summary>Yeni hesap kaydedilirken <see cref="IslemYapilanId"/> bu değeri alır.</summary>
    public const int YeniHesap = -1;

    /// <summary>
    /// Tam liste. <see cref="_tumu"/> her zaman her iki durumu da içerir;
    /// ekranda hangisi görünüyor diye süzülen yalnızca gösterilen liste.
    /// Tek kaynaktan süzmek, sayı ile listenin ayrılmasını önler.
    /// </summary>
    private List<KullaniciSatiriDto> _tumu = new();

    /// <summary>Yenilemede seçimi sürdürmek için; satır referansı değişebilir.</summary>
    private int _seciliId;

    public BulkObservableCollection<KullaniciSatiriDto> Gosterilen { get; }

    public BulkObservableCollection<string> AtanabilirRoller { get; }

    [ObservableProperty]
    public partial bool IlkYukleme { get; set; }

    [ObservableProperty]
    public partial bool Yenileniyor { get; set; }

    /// <summary>Boş yazılırsa hata yoktur.</summary>
    [ObservableProperty]
    public partial string? ErrorMessage { get; set; }

    /// <summary>Rol ya da hesap durumu değişince gösterilen bilgi metni.</summary>
    [ObservableProperty]
    public partial string? BilgiMesaji { get; set; }

    /// <summary>
    /// HataVar is a computed property with no backing field, so it must be announced here by hand.
    /// Without this, bindings to it would keep a stale value after ErrorMessage changes.
    /// </summary>
    partial void OnErrorMessageChanged(string? value) => OnPropertyChanged(nameof(HataVar));

    partial void OnBilgiMesajiChanged(string? value) => OnPropertyChanged(nameof(BilgiVar));

    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);
    public bool BilgiVar => !string.IsNullOrWhiteSpace(BilgiMesaji);

    /// <summary>Açık/kapalı süzgeci.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Baslik), nameof(AltBaslik), nameof(YeniHesapGoster))]
    public partial bool KapalilariGoster { get; set; }

    /// <summary>
    /// Switching the filter rebuilds Gosterilen from _tumu without calling the server. A selected
    /// user missing from the new set becomes unselected, but _seciliId keeps the id, so switching
    /// back selects that user again.
    /// </summary>
    partial void OnKapalilariGosterChanged(bool value) => ListeyiTazele();

    /// <summary>
    /// İşlemde olan kullanıcı. Yeni hesap oluştururken <see cref="YeniHesap"/>
    /// olur; böylece forma yazılan girdi listedeki hiçbir satıra vurulmamış sayılır.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SeciliIslemSuruyor), nameof(SeciliAksiyonlarGoster), nameof(YeniHesapKaydediliyor))]
    public partial int? IslemYapilanId { get; set; }

    /// <summary>
    /// Seçili satırın referansı bilerek değişiyor: liste süzülünce aynı kullanıcının
    /// yeni kaydı geliyor, eskisi listeden düşüyor. Referansla tutulan seçim
    /// her yenilemede seçimi boşaltırdı; kimlikle tutup yenilemeden sonra satırı
    /// yeniden bulunca seçim sürüyor, hesap kapatılmışsa seçim düşüyor.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(
        nameof(SeciliVar),
        nameof(SeciliYok),
        nameof(SeciliBaslik),
        nameof(SeciliKullaniciAdi),
        nameof(SeciliRol),
        nameof(SeciliDurumMetni),
        nameof(SeciliAktif),
        nameof(SeciliAcikOturum),
        nameof(SeciliTemsilciKodu),
        nameof(SeciliTemsilciVar),
        nameof(SeciliMikroNo),
        nameof(SeciliMikroUyarisi),
        nameof(SeciliKendisi),
        nameof(SeciliIslemSuruyor),
        nameof(SeciliAksiyonlarGoster),
        nameof(AktiflikButonMetni))]
    public partial KullaniciSatiriDto? Secili { get; set; }

    partial void OnSeciliChanged(KullaniciSatiriDto? value)
    {
        if (value is not null)
        {
            // A null selection is not written to _seciliId, so a refresh that finds no match keeps
            // the remembered id; only SecimiKapat resets it to 0.
            _seciliId = value.Id;
        }

        // DegistirilebilirRoller depends on both the selected role and AtanabilirRoller, so it is
        // announced here and again after each reload.
        OnPropertyChanged(nameof(DegistirilebilirRoller));
    }

    /// <summary>Şifre penceresi ne zaman kapanacağını kendi biliyor; kapanınca temizleniyor.</summary>
    [ObservableProperty]
    public partial SifreSonucu? SifreSonucu { get; set; }

    /// <summary>
    /// Both counts read _tumu rather than Gosterilen, so they stay correct whichever filter is on.
    /// They are recomputed on every read, but bindings learn of a change only through the
    /// notifications in YenileAsync.
    /// </summary>
    public int AktifSayisi => _tumu.Count(k => k.Aktif);

    public int KapaliSayisi => _tumu.Count(k => !k.Aktif);

    public bool KapaliVar => KapaliSayisi > 0;

    public string Baslik => KapalilariGoster ? "Kapalı hesaplar" : "Kullanıcılar";

    /// <summary>
    /// With 3 active rows, 1 closed row and KapalilariGoster false, this reads "3 aktif kullanıcı";
    /// with the filter on it reads "1 kapalı hesap".
    /// </summary>
    public string AltBaslik => KapalilariGoster
        ? $"{KapaliSayisi} kapalı hesap"
        : $"{AktifSayisi} aktif kullanıcı";

    public bool YeniHesapGoster => !KapalilariGoster;

    /// <summary>
    /// IslemYapilanId is nullable, so the idle state (null) never equals YeniHesap (-1).
    /// </summary>
    public bool YeniHesapKaydediliyor => IslemYapilanId == YeniHesap;

    public bool SeciliVar => Secili is not null;

    public bool SeciliYok => Secili is null;

    /// <summary>Ad soyadı dolu satır ad soyadıyla, değilse kullanıcı adıyla gelir — bağlamada ara dönüştürücü yok.</summary>
    public string SeciliBaslik => Secili is { } k
        ? (string.IsNullOrWhiteSpace(k.AdSoyad) ? k.KullaniciAdi : k.AdSoyad)
        : string.Empty;

    public string SeciliKullaniciAdi => Secili?.KullaniciAdi ?? string.Empty;

    public string SeciliRol => Secili?.Rol ?? string.Empty;

    public bool SeciliAktif => Secili?.Aktif ?? false;

    public string SeciliDurumMetni => SeciliAktif ? "Aktif" : "Kapalı";

    public string SeciliAcikOturum => (Secili?.AcikOturum ?? 0).ToString(CultureInfo.InvariantCulture);

    public string SeciliTemsilciKodu => Secili?.TemsilciKodu ?? string.Empty;

    public bool SeciliTemsilciVar => !string.IsNullOrWhiteSpace(Secili?.TemsilciKodu);

    /// <summary>0 ya da eksik gelen değer "bağlı değil" demektir; sıfır olarak gösterilmez.</summary>
    public string SeciliMikroNo => Secili is { MikroKullaniciNo: > 0 } k
        ? k.MikroKullaniciNo.ToString(CultureInfo.InvariantCulture)
        : "—";

    /// <summary>Mikro'da karşılığı olmayan plasiyer ya da müdür için uyarı gösterilir.</summary>
    public bool SeciliMikroUyarisi => Secili is { MikroKullaniciNo: 0, Rol: "plasiyer" or "mudur" };

    public bool SeciliKendisi => Secili?.Kendisi ?? false;

    public bool SeciliIslemSuruyor => Secili is { } k && IslemYapilanId == k.Id;

    /// <summary>
    /// Actions are hidden when nothing is selected, when the selected row is flagged Kendisi, or
    /// while a request for that row is running.
    /// </summary>
    public bool SeciliAksiyonlarGoster => SeciliVar && !SeciliKendisi && !SeciliIslemSuruyor;

    public string AktiflikButonMetni => SeciliAktif ? "Hesabı kapat" : "Hesabı yeniden aç";

    /// <summary>Seçili kullanıcının rolü hariç atanabilir roller; seçim listesi buradan dolar.</summary>
    public IReadOnlyList<string> DegistirilebilirRoller
    {
        get
        {
            var rol = SeciliRol;
            var roller = new List<string>();
            // The comparison is ordinal and case-sensitive. For example, roles
            // ["admin","mudur","plasiyer"] with selected role "mudur" give ["admin","plasiyer"];
            // with no selection SeciliRol is empty, so every role is returned. A new list is built
            // on each read.
            roller.AddRange(AtanabilirRoller.Where(r => !string.Equals(r, rol, StringComparison.Ordinal)));

            return roller;
        }
    }

    /// <summary>
    /// The toolkit generates YenileCommand from this method for binding, passing the cancellation
    /// token through.
    /// </summary>
    [RelayCommand]
    public async Task YenileAsync(CancellationToken ct = default)
    {
        Yenileniyor = true;
        ErrorMessage = null;

        try
        {
            // Both requests finish before any state is touched, so if either one throws, _tumu and
            // AtanabilirRoller keep their previous contents.
            var liste = await _api.GetKullanicilarAsync(ct);
            var roller = await _api.GetKullaniciRolleriAsync(ct);

            _tumu = liste;
            AtanabilirRoller.ReplaceAll(roller
                .Where(r => r.Atanabilir)
                .Select(r => r.Rol));

            // This must run after _tumu is replaced, because both the filter and the restored
            // selection read it.
            ListeyiTazele();

            // These are computed from _tumu and have no setters, so they have to be announced by
            // hand after the swap.
            OnPropertyChanged(nameof(AktifSayisi));
            OnPropertyChanged(nameof(KapaliSayisi));
            OnPropertyChanged(nameof(KapaliVar));
            OnPropertyChanged(nameof(AltBaslik));
            OnPropertyChanged(nameof(DegistirilebilirRoller));
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            ErrorMessage = HataBildir.Mesaj(ex);
        }
        finally
        {
            IlkYukleme = false;
            Yenileniyor = false;
        }
    }

    /// <summary>
    /// Sifre is sent as null and the server's reply carries the password. TemsilciKodu is reduced
    /// to null when blank, and a MikroKullaniciNo of 0 or below is sent as null; for example, 0
    /// becomes null and 15 stays 15.
    /// </summary>
    public async Task KullaniciAcAsync(string kullaniciAdi, string? adSoyad, string rol,
        string? temsilciKodu, int? mikroKullaniciNo, CancellationToken ct = default)
    {
        IslemYapilanId = YeniHesap;
        ErrorMessage = null;

        try
        {
            var sonuc = await _api.KullaniciAcAsync(new KullaniciAcmaIstegiDto(
                KullaniciAdi: kullaniciAdi.Trim(),
                Sifre: null,
                AdSoyad: adSoyad.Trim(),
                Rol: rol,
                TemsilciKodu: Bosalt(temsilciKodu),
                MikroKullaniciNo: mikroKullaniciNo is > 0 ? mikroKullaniciNo : null), ct);

            // The password comes back only in this response and is kept in SifreSonucu until
            // SifreSonucunuKapat clears it.
            IslemYapilanId = null;
            SifreSonucu = new SifreSonucu(
                KullaniciAdi: sonuc.KullaniciAdi,
                Sifre: sonuc.Sifre,
                YeniHesap: true,
                IptalEdilenOturum: 0,
                Uyarilar: sonuc.Uyarilar);

            // YenileAsync handles its own errors, so the catch below only covers the account
            // request itself.
            await YenileAsync(ct);
        }
        catch (Exception ex)
        {
            HataYaz(ex);
        }
    }

    public async Task SifreYenileAsync(CancellationToken ct = default)
    {
        // With nothing selected, the call does nothing and sets no error.
        if (Secili is not { } secili)
        {
            return;
        }

        // Marking the id makes SeciliIslemSuruyor true, which hides the selected row's actions
        // until the request ends.
        IslemYapilanId = secili.Id;
        ErrorMessage = null;

        try
        {
            var sonuc = await _api.KullaniciSifreYenileAsync(secili.Id, ct);

            IslemYapilanId = null;
            // YeniHesap false and Uyarilar null tell the password window that this is a reset, not
            // a new account.
            SifreSonucu = new SifreSonucu(
                KullaniciAdi: sonuc.KullaniciAdi,
                Sifre: sonuc.Sifre,
                YeniHesap: false,
                IptalEdilenOturum: sonuc.IptalEdilenOturum,
                Uyarilar: null);

            await YenileAsync(ct);
        }
        catch (Exception ex)
        {
            HataYaz(ex);
        }
    }

    public async Task RolDegistirAsync(string yeniRol, CancellationToken ct = default)
    {
        if (Secili is not { } secili)
        {
            return;
        }

        IslemYapilanId = secili.Id;
        ErrorMessage = null;

        try
        {
            var sonuc = await _api.KullaniciRolDegistirAsync(secili.Id,
                new RolDegistirmeIstegiDto(yeniRol), ct);

            IslemYapilanId = null;
            // For a reply with KullaniciAdi "u1", Rol "mudur" and 2 cancelled sessions, this reads
            // "u1 → mudur (2 oturum kapatıldı)"; with 0 cancelled sessions the suffix is empty.
            BilgiMesaji = $"{sonuc.KullaniciAdi} → {sonuc.Rol}{OturumEki(sonuc.IptalEdilenOturum)}";

            await YenileAsync(ct);
        }
        catch (Exception ex)
        {
            HataYaz(ex);
        }
    }

    public async Task AktiflikDegistirAsync(bool aktif, CancellationToken ct = default)
    {
        if (Secili is not { } secili)
        {
            return;
        }

        IslemYapilanId = secili.Id;
        ErrorMessage = null;

        try
        {
            // The aktif flag alone chooses between the open and close requests; both return the
            // same shape of reply used below.
            var sonuc = aktif
                ? await _api.KullaniciAktiflestirAsync(secili.Id, ct)
                : await _api.KullaniciPasiflestirAsync(secili.Id, ct);

            IslemYapilanId = null;
            BilgiMesaji = $"{sonuc.KullaniciAdi} {(aktif ? "yeniden açıldı" : "kapatıldı")}" +
                          OturumEki(sonuc.IptalEdilenOturum);

            // After this change the account belongs to the other filter group. Clearing the
            // selection and zeroing _seciliId stops it from being selected again when the filter
            // is switched.
            SecimiKapat();
            await YenileAsync(ct);
        }
        catch (Exception ex)
        {
            HataYaz(ex);
        }
    }

    /// <summary>
    /// An id of 0 stands for no selection; ListeyiTazele checks for it before searching.
    /// </summary>
    public void SecimiKapat()
    {
        _seciliId = 0;
        Secili = null;
    }

    /// <summary>
    /// Clearing SifreSonucu drops the only copy of the returned password held by this class.
    /// </summary>
    public void SifreSonucunuKapat() => SifreSonucu = null;

    public void BilgiyiTemizle() => BilgiMesaji = null;

    public void HatayiTemizle() => ErrorMessage = null;

    private void ListeyiTazele()
    {
        // With the filter off, only rows with Aktif true are kept; with it on, only rows with
        // Aktif false.
        Gosterilen.ReplaceAll(_tumu.Where(k => k.Aktif != KapalilariGoster));
        // Setting Secili runs OnSeciliChanged, which refreshes every dependent Secili* property. A
        // match writes the same id back, and no match leaves _seciliId untouched.
        Secili = _seciliId == 0 ? null : Gosterilen.FirstOrDefault(k => k.Id == _seciliId);
    }

    private void HataYaz(Exception ex)
    {
        // Clearing the marker brings back the actions of the row whose request failed.
        IslemYapilanId = null;
        ErrorMessage = HataBildir.Mesaj(ex);
    }

    /// <summary>
    /// For example, "  K12 " becomes "K12", and "   " or null becomes null.
    /// </summary>
    private static string? Bosalt(string? deger) => string.IsNullOrWhiteSpace(deger) ? null : deger.Trim();

    /// <summary>
    /// Adds text only when at least one session was cancelled, so a count of 0 adds nothing.
    /// </summary>
    private static string OturumEki(int iptal) => iptal > 0 ? $" ({iptal} oturum kapatıldı)" : string.Empty;
}
