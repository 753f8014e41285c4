/*
 * Presents the payments tab by wrapping a PatronOdemelerDurumu that holds loading, error, data,
 * filter and open-month state. The constructor subscribes to its Degisti event, and each change
 * runs Yansit. Yansit rebuilds chips, summary boxes and the currency note from the current view,
 * rebuilds the row list only when the view or the changed-month set is a different reference, and
 * then raises a single notification covering all properties. Most visibility flags are computed on
 * read from the state, so they stay consistent after that notification. Selection, month and
 * removal commands are forwarded to the state, and Dispose disposes it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.Controls.Grafik;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Patron paneli Ödemeler sekmesi.</summary>
/// <remarks>Süzgeç ve kalem durumu <see cref="Durum"/> içindedir; her değişimde türetilmiş
/// özellikler tek atımla yansıtılır.</remarks>
public sealed class PatronOdemelerViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Owned by this view model: it is created in the constructor and disposed in Dispose.
    /// </summary>
    private readonly PatronOdemelerDurumu _durum;

    /// <summary>Son çizilen görünüm — aynı referans ve aynı açık ay kümesi ise satır listesi
    /// yeniden kurulmaz.</summary>
    private OdemeGorunumu? _sonGorunum;

    /// <summary>Son çizilen açık ay kümesi.</summary>
    private IReadOnlySet<string>? _sonAylar;

    public PatronOdemelerViewModel(IOdemePlaniRepository repository)
    {
        _durum = new PatronOdemelerDurumu(repository, null, ApiHata.Mesaj);
        // Every Degisti raised by the state runs Yansit, so derived properties update without
        // being polled.
        _durum.Degisti += (_, _) => Yansit();
    }

    /// <summary>Yüklenme/hata/veri durumu.</summary>
    public PatronOdemelerDurumu Durum => _durum;

    /// <summary>Sekme başlığı — sabit.</summary>
    public string Baslik => "Ödemeler";

    /// <summary>Alt başlık. Yetki yoksa boştur.</summary>
    public string AltBaslik => _durum.YetkiYok ? string.Empty : "Aylık ödeme planı";

    public bool VeriVar => _durum.Veri is not null;

    public bool YetkiYok => _durum.YetkiYok;

    /// <summary>Yetki yok sonucunda gösterilen tek satır.</summary>
    public string YetkiYokMetni => "Bu ekran için yetkiniz yok.";

    /// <summary>
    /// The full loading screen appears only before any data exists. A reload with data shows the
    /// refresh indicator instead, so the existing content stays visible.
    /// </summary>
    public bool YuklemeEkraniGorunur => _durum.Yukleniyor && !VeriVar && !YetkiYok;

    public bool TazelemeGorunur => _durum.Yukleniyor && VeriVar;

    /// <summary>
    /// An error with no data shows the error screen, while an error with data shows the strip
    /// below. A missing permission suppresses both.
    /// </summary>
    public bool HataEkraniGorunur => !_durum.Yukleniyor && _durum.Hata is not null && !VeriVar && !YetkiYok;

    /// <summary>Veri varken oluşan hata için satır üstü şerit.</summary>
    public bool HataSeridiGorunur => _durum.Hata is not null && VeriVar && !YetkiYok;

    public string Hata => _durum.Hata ?? string.Empty;

    public bool IcerikGorunur => VeriVar && !YetkiYok;

    public bool YetkiYokGorunur => YetkiYok;

    public bool MenuGorunur => !YetkiYok;

    /// <summary>Yükleme sürerken yenileme denetimleri kapatılır.</summary>
    public bool YenileEtkin => !_durum.Yukleniyor;

    /// <summary>Ödeme tablosu kuruluysa ve yetki varsa kalemler değiştirilebilir.</summary>
    public bool Yazilabilir => (_durum.Veri?.TabloKurulu ?? false) && !YetkiYok;

    /// <summary>
    /// True only when data exists and its table flag is false; null data gives false.
    /// </summary>
    public bool TabloKurulmadiGorunur => _durum.Veri is { TabloKurulu: false };

    public string TabloKurulmadiMetni => "Ödeme tablosu henüz kurulmadı; yalnız Mikro kalemleri görünüyor.";

    public bool MikroHatasiGorunur => _durum.Veri?.MikroHatasi is not null;

    public string MikroHatasiMetni => "Mikro kalemleri okunamadı; plan yalnız tablo satırlarını gösteriyor.";

    public string MikroHatasi => _durum.Veri?.MikroHatasi ?? string.Empty;

    public IReadOnlyList<string> Notlar => _durum.Veri?.Notlar ?? Array.Empty<string>();

    public bool NotlarGorunur => Notlar.Count > 0;

    public IReadOnlyList<CipGorunumu> FirmaCipleri { get; private set; } = Array.Empty<CipGorunumu>();

    public IReadOnlyList<CipGorunumu> TurCipleri { get; private set; } = Array.Empty<CipGorunumu>();

    public IReadOnlyList<OzetKutusuVerisi> OzetKutulari { get; private set; } = Array.Empty<OzetKutusuVerisi>();

    /// <summary>Özet dövizli notu metni. Boş ise not şeridi çizilmez.</summary>
    public string DovizliNotu { get; private set; } = string.Empty;

    public bool DovizliNotuGorunur => DovizliNotu.Length > 0;

    public ObservableCollection<OdemeSatiriGorunumu> Satirlar { get; } = new();

    // --- Görünüm ---

    public IReadOnlyList<OdemeAyi> Aylar => _durum.Gorunum?.Aylar ?? Array.Empty<OdemeAyi>();

    /// <summary>Tablo görünürlüğü — boşken çizilmez.</summary>
    public bool TabloGorunur => Aylar.Count > 0;

    /// <summary>Planda hiç kalem yoksa bunu, süzgeç boş döndüyse onu söyler.</summary>
    public string BosMetni => _durum.Veri?.Kalemler is { Count: 0 } ? "Planda açık ödeme yok." : "Bu süzgeçle eşleşen ödeme yok.";

    /// <summary>
    /// Shows when data has arrived but the view has no months. This includes a null view, because
    /// Aylar is then empty.
    /// </summary>
    public bool BosGorunur => VeriVar && Aylar.Count == 0;

    // --- Kalem çıkarma ---

    public bool Cikariliyor => _durum.Cikariliyor;

    public string? Bildirim => _durum.Bildirim;

    public bool BildirimHata => _durum.BildirimHata;

    // --- Yükleme ve süzgeçler ---

    public Task YukleAsync(bool yenile = false) => _durum.YukleAsync(yenile);

    /// <summary>Firma seçimi; bilinmeyen anahtar yok sayılır.</summary>
    public void FirmaSec(string anahtar)
    {
        var gorunum = _durum.Gorunum;

        // Without a view there are no firm options to match, so the call is ignored.
        if (gorunum is null)
            return;

        // Each option's key is rebuilt with FirmaAnahtari, the same scheme used for the chips, so
        // a chip key leads back to its option.
        var firma = gorunum.FirmaSecenekleri.FirstOrDefault(f => FirmaAnahtari(f) == anahtar);

        if (firma is not null)
            _durum.FirmaSec(firma);
    }

    public void TurSec(string anahtar)
    {
        // TryParse also accepts numeric text, so IsDefined rejects numbers that name no member,
        // such as "99".
        if (Enum.TryParse<OdemeTurSuzgeci>(anahtar, out var tur) && Enum.IsDefined(tur))
            _durum.TurSec(tur);
    }

    public void AyiAcKapa(string anahtar) => _durum.AyiAcKapa(anahtar);

    /// <summary>Bir ayı açar ve o ayın başlık satırını verir.</summary>
    public OdemeSatiriGorunumu? AyaGit(string anahtar)
    {
        _durum.AyiAc(anahtar);

        // Returns null when Satirlar holds no header row with that key at the time of the lookup.
        return Satirlar.FirstOrDefault(s => s.BaslikMi && s.Anahtar == anahtar);
    }

    public Task CikarAsync(PatronOdemeKalemi kalem, OdemeCikarmaDurumu durum) =>
        _durum.CikarAsync(kalem, durum);

    public void BildirimGosterildi() => _durum.BildirimGosterildi();

    public void HatayiKapat() => _durum.HatayiKapat();

    /// <summary>Ödeme önerileri; veri yoksa <see cref="PatronOdemeOnerileri.Bos"/>.</summary>
    public PatronOdemeOnerileri Oneriler => _durum.Veri?.Oneriler ?? PatronOdemeOnerileri.Bos;

    /// <summary>Anahtarla plandaki kalemi bulur.</summary>
    public PatronOdemeKalemi? KalemBul(string anahtar) =>
        _durum.Veri?.Kalemler.FirstOrDefault(k => k.Anahtar == anahtar);

    public void Dispose() => _durum.Dispose();

    /// <summary>
    /// A firm option maps to "f:" plus the rule key of its name, the Mikro option maps to "mikro",
    /// and anything else maps to "hepsi". FirmaSec depends on this same mapping.
    /// </summary>
    private static string FirmaAnahtari(OdemeFirmaSuzgeci f) => f switch
    {
        OdemeFirmaSuzgeci.Firma firma => "f:" + PatronOdemeKurallari.FirmaAnahtari(firma.Ad),
        _ when f == OdemeFirmaSuzgeci.Mikro => "mikro",
        _ => "hepsi",
    };

    /// <summary>Tüm türetilmiş özellikleri <b>tek atımla</b> (<see cref="string.Empty"/>)
    /// tazeler. Satır listesi yalnız görünüm referansı ya da açık ay kümesi değiştiğinde
    /// yeniden kurulur.</summary>
    private void Yansit()
    {
        var gorunum = _durum.Gorunum;

        // Chips, summary boxes and the note are refreshed only while a view exists. With a null
        // view they keep their previous values.
        if (gorunum is not null)
        {
            FirmaCipleri = gorunum.FirmaSecenekleri
                .Select(f => new CipGorunumu(FirmaAnahtari(f), f.Etiket, f == _durum.Firma))
                .ToList();

            // Type chips cover every enum member. The key is the member name, which TurSec parses
            // back.
            TurCipleri = Enum.GetValues<OdemeTurSuzgeci>()
                .Select(t => new CipGorunumu(t.ToString(), PatronOdemeKurallari.Etiket(t), t == _durum.Tur))
                .ToList();

            OzetKutulari = OzetKutulariniKur(gorunum.Ozet);

            DovizliNotu = PatronOdemeKurallari.DovizliNotu(gorunum.Ozet.DovizliAdet) ?? string.Empty;
        }

        // Both checks compare references, so the rows are rebuilt when the view is a different
        // instance or the changed-month set is a different object, even if its contents are equal.
        if (!ReferenceEquals(gorunum, _sonGorunum) || _durum.DegistirilenAylar != _sonAylar)
        {
            _sonGorunum = gorunum;
            _sonAylar = _durum.DegistirilenAylar;

            Satirlar.Clear();

            // With a null view the list is only cleared and stays empty.
            if (gorunum is not null)
            {
                foreach (var satir in PatronOdemeKurallari.OdemeListeSatirlari(gorunum.Aylar, _durum.AyAcik))
                    Satirlar.Add(OdemeSatiriGorunumu.Kur(satir));
            }
        }

        // An empty property name tells listeners that every property may have changed. This also
        // covers the computed flags that read the state directly.
        OnPropertyChanged(string.Empty);
    }

    /// <summary>
    /// Builds three boxes: the overdue total, shown red only when the overdue count is above zero;
    /// this month's total; and the total open amount with no sub-line.
    /// </summary>
    private static IReadOnlyList<OzetKutusuVerisi> OzetKutulariniKur(OdemeOzeti o) =>
    [
        new OzetKutusuVerisi(
            "Vadesi geçmiş",
            PatronBicim.KisaTutar(o.GecmisTl),
            o.GecmisAdet > 0 ? PatronFircalari.Kirmizi : null,
            [new OzetAltSatiri(PatronBicim.AdetFormat(o.GecmisAdet) + " ödeme")]),

        new OzetKutusuVerisi(
            "Bu ay",
            PatronBicim.KisaTutar(o.BuAyTl),
            null,
            [new OzetAltSatiri("ay sonuna kadar")]),

        new OzetKutusuVerisi(
            "Toplam açık",
            PatronBicim.KisaTutar(o.ToplamTl),
            null,
            null),
    ];
}
