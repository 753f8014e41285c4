/*
 * Backs the company cash ledger screen by turning its filter properties (period, focus date,
 * category, unclassified flag, person, search text, suspicious flag) into date bounds and nullable
 * arguments for ISirketKasaService. The page that comes back replaces Sayfa and refills Satirlar.
 * YukleAsync loads a page without a page number, DahaEskiAsync fetches lower page numbers and
 * prepends them, and both share the Yukleniyor guard so only one runs at a time. Each filter
 * setter method starts a reload without awaiting it. A separate person list and two Excel
 * downloads reuse the same service and report failures through Hata.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Core.Zaman;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Şirket kasası defteri ekranı: periyot filtresi, kategori/personel/arama süzgeçleri, daha eski
/// sayfaların başa eklenmesi, satır silme, personel listesi (silme/geri alma) ve Excel dışa aktarma.
/// </summary>
public sealed partial class SirketKasaDefteriViewModel(ISirketKasaService service) : ObservableObject
{
    private readonly ISirketKasaService _servis = service;
    /// <summary>
    /// Page size passed to both page queries; page numbers returned in Sayfa depend on it, so
    /// DahaEskiAsync must use the same value as YukleAsync.
    /// </summary>
    private const int SayfaBoyu = 50;

    /// <summary>
    /// Kategoriler, GuncelBakiyeMetni and AralikMetni are computed from this, hence the change
    /// notifications; the Bos default keeps bindings off null before IlkYuklemeAsync finishes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Kategoriler))]
    [NotifyPropertyChangedFor(nameof(GuncelBakiyeMetni))]
    [NotifyPropertyChangedFor(nameof(AralikMetni))]
    public partial MineDor.Core.Models.SirketKasaTanimlar Tanimlar { get; set; } = MineDor.Core.Models.SirketKasaTanimlar.Bos;
    public IReadOnlyList<MineDor.Core.Models.SirketKasaKategori> Kategoriler => Tanimlar.Kategoriler;

    // Güncel bakiye: sayfadaki bakiye sıfır değilse onu, değilse tanımlardaki bakiyeyi gösterir.
    public string GuncelBakiyeMetni => (Sayfa.GuncelBakiye != 0m) ? Sayfa.GuncelBakiyeMetni : Tanimlar.GuncelBakiyeMetni;
    public string AralikMetni => Tanimlar.AralikMetni;
    public ObservableCollection<MineDor.Core.Models.SirketKasaHareket> Satirlar { get; } =
        new ObservableCollection<MineDor.Core.Models.SirketKasaHareket>();

    /// <summary>
    /// Every text and flag listed here is computed from Sayfa, so replacing the page refreshes all
    /// of them at once.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(GuncelBakiyeMetni))]
    [NotifyPropertyChangedFor(nameof(DonemMetni))]
    [NotifyPropertyChangedFor(nameof(BakiyeUclariVar))]
    [NotifyPropertyChangedFor(nameof(AcilisKapanisMetni))]
    [NotifyPropertyChangedFor(nameof(DahaEskiVar))]
    [NotifyPropertyChangedFor(nameof(SayfaMetni))]
    public partial MineDor.Core.Models.SirketKasaSayfa Sayfa { get; set; } = MineDor.Core.Models.SirketKasaSayfa.Bos;
    public string DonemMetni => "Giren " + Sayfa.DonemGirenMetni + " · Çıkan " + Sayfa.DonemCikanMetni;
    public bool BakiyeUclariVar => Sayfa.BakiyeUclariVar;

    // Açılış → Kapanış açıklaması; bakiye uçları yoksa boş.
    public string AcilisKapanisMetni => !Sayfa.BakiyeUclariVar
        ? string.Empty
        : "Açılış " + Sayfa.AcilisBakiyeMetni + " → Kapanış " + Sayfa.KapanisBakiyeMetni;
    /// <summary>
    /// Also false while any load runs, so an older-page button bound here disables itself;
    /// Yukleniyor raises the notification.
    /// </summary>
    public bool DahaEskiVar => Sayfa.DahaEskiVar && !Yukleniyor;
    /// <summary>
    /// Example: page 3 of 7 with 1234 records gives "Sayfa 3/7 · 1,234 kayıt" or "1.234", depending
    /// on the current culture's thousands separator.
    /// </summary>
    public string SayfaMetni => $"Sayfa {Sayfa.Sayfa}/{Sayfa.ToplamSayfa} · {Sayfa.ToplamKayit:N0} kayıt";

    [ObservableProperty, NotifyPropertyChangedFor(nameof(DahaEskiVar))]
    public partial bool Yukleniyor { get; set; }

    [ObservableProperty] public partial string? Hata { get; set; }
    [ObservableProperty] public partial string? Bilgi { get; set; }

    // Düzenleme kipi paylaşılan SirketKasaDuzenlemeModu'ndan okunur ve oraya yazılır.
    public bool DuzenlemeAcik
    {
        get => SirketKasaDuzenlemeModu.Acik;
        set
        {
            // SirketKasaDuzenlemeModu.Acik is static state shared by every instance; this setter
            // notifies only this view model, and other instances need DuzenlemeKipiniTazele.
            if (SirketKasaDuzenlemeModu.Acik == value) return;
            SirketKasaDuzenlemeModu.Acik = value;
            OnPropertyChanged(nameof(DuzenlemeAcik));
        }
    }

    /// <summary>Mod <see cref="SirketKasaDuzenlemeModu"/> üzerinden dışarıda değiştiğinde
    /// bu sayfadaki bağlamaların güncellenmesini sağlar.</summary>
    public void DuzenlemeKipiniTazele() => OnPropertyChanged(nameof(DuzenlemeAcik));

    /// <summary>Her başarılı yüklemede bir artan sayaç; görünüm yeni sayfanın geldiğini bununla izler.</summary>
    [ObservableProperty] public partial int YuklemeNo { get; set; }

    [ObservableProperty]
    public partial SirketKasaPeriyot Periyot { get; set; } = SirketKasaPeriyot.Tumu;

    [ObservableProperty]
    public partial DateOnly Odak { get; set; } = TrZaman.Bugun();

    [ObservableProperty] public partial int? KategoriId { get; set; }
    [ObservableProperty] public partial bool Belirsiz { get; set; }
    [ObservableProperty] public partial int? PersonelId { get; set; }
    [ObservableProperty] public partial string? Arama { get; set; } = string.Empty;
    [ObservableProperty] public partial bool Supheli { get; set; }

    /// <summary>
    /// PeriyotMetni depends on both Periyot and Odak, so each change handler raises it by hand.
    /// </summary>
    partial void OnPeriyotChanged(SirketKasaPeriyot value) => OnPropertyChanged(nameof(PeriyotMetni));

    partial void OnOdakChanged(DateOnly value) => OnPropertyChanged(nameof(PeriyotMetni));

    public string PeriyotMetni => Periyot switch
    {
        SirketKasaPeriyot.Gun => TrBicim.Tarih(Odak),
        SirketKasaPeriyot.Ay => TrBicim.AyYil(Odak),
        SirketKasaPeriyot.Yil => Odak.Year.ToString(TrBicim.Tr),
        _ => "Tümü",
    };

    /// <summary>
    /// Converts the period around Odak into inclusive ISO day bounds. Month uses DaysInMonth, so a
    /// February in a leap year gives day 1 to day 29. Tumu yields two nulls, leaving the query
    /// unbounded by date.
    /// </summary>
    private (string? Bas, string? Bitis) DonemSinirlari() => Periyot switch
    {
        SirketKasaPeriyot.Gun => (SirketKasaTarih.Iso(Odak), SirketKasaTarih.Iso(Odak)),
        SirketKasaPeriyot.Ay =>
            (SirketKasaTarih.Iso(new DateOnly(Odak.Year, Odak.Month, 1)),
             SirketKasaTarih.Iso(new DateOnly(Odak.Year, Odak.Month, DateTime.DaysInMonth(Odak.Year, Odak.Month)))),
        SirketKasaPeriyot.Yil =>
            (SirketKasaTarih.Iso(new DateOnly(Odak.Year, 1, 1)), SirketKasaTarih.Iso(new DateOnly(Odak.Year, 12, 31))),
        _ => (null, null),
    };

    [ObservableProperty] public partial bool DefterExcelIniyor { get; set; }
    [ObservableProperty] public partial bool KisiExcelIniyor { get; set; }

    /// <summary>Defterin geçerli süzgeçlerle Excel dosyasını sunucudan alır; iniş sürerken
    /// yeni çağrı yok sayılır.</summary>
    public async Task<(byte[] Veri, string DosyaAdi)?> DefterExcelAsync(CancellationToken ct = default)
    {
        // Re-entry guard: a second call while a download runs returns null. Callers get null for
        // skipped, cancelled or failed calls, and Hata is set only on failure.
        if (DefterExcelIniyor) return null;
        DefterExcelIniyor = true;
        Hata = null;
        try
        {
            var (bas, bitis) = DonemSinirlari();
            var donem = ExcelDonemBasligi();
            // Unchecked flags are sent as null rather than false. Search text is trimmed, and
            // blank search becomes null, matching what YukleAsync sends.
            var veri = await _servis.HareketlerExcelAsync(bas, bitis, KategoriId, Belirsiz ? true : null,
                PersonelId, string.IsNullOrWhiteSpace(Arama) ? null : Arama!.Trim(),
                Supheli ? true : null, donem, ct).ConfigureAwait(true);
            // With Periyot Tumu the title is "Tüm defter", giving the file name "Kasa Defteri -
            // Tum defter.xlsx".
            return (veri, "Kasa Defteri - " + DosyaAdiTemiz(donem) + ".xlsx");
        }
        catch (Exception ex) when (ct.IsCancellationRequested) { return null; }
        catch (Exception ex) { Hata = HataBildir.Mesaj(ex); return null; }
        finally { DefterExcelIniyor = false; }
    }

    public async Task<(byte[] Veri, string DosyaAdi)?> KisiExcelAsync(CancellationToken ct = default)
    {
        // DefterExcelAsync ile aynı sözleşme.
        if (KisiExcelIniyor) return null;
        KisiExcelIniyor = true;
        Hata = null;
        try
        {
            // Sends only the deleted-persons flag and a fixed title; PersonelArama is not passed
            // here.
            var veri = await _servis.PersonellerExcelAsync(
                SilinmisleriGoster ? true : null, null, null, "Tüm hareketler", ct).ConfigureAwait(true);
            return (veri, "Kasa Kisi Hesaplari - " + DosyaAdiTemiz("Tüm hareketler") + ".xlsx");
        }
        catch (Exception ex) when (ct.IsCancellationRequested) { return null; }
        catch (Exception ex) { Hata = HataBildir.Mesaj(ex); return null; }
        finally { KisiExcelIniyor = false; }
    }

    /// <summary>Excel dosyasındaki dönem başlığı: tüm defter ya da seçili periyodun metni.</summary>
    private string ExcelDonemBasligi() => Periyot == SirketKasaPeriyot.Tumu ? "Tüm defter" : PeriyotMetni;

    // Dosya adında yasak karakterler; bir kez alınıp saklanır.
    private static readonly char[] YasakKarakterler = System.IO.Path.GetInvalidFileNameChars();

    /// <summary>Dosya adı için ASCII'ye yakın hâle getirir: Türkçe harfler sadeleştirilir,
    /// Windows'ta yasak karakterler tireye çevrilir, uçlardaki boşluk budanır.</summary>
    private static string DosyaAdiTemiz(string ham)
    {
        var sb = new StringBuilder(ham.Length);
        foreach (var c0 in ham)
        {
            // Only the twelve Turkish letters are mapped; any other character, ASCII or not,
            // passes through unchanged.
            char c = c0 switch
            {
                'ı' => 'i', 'İ' => 'I', 'ş' => 's', 'Ş' => 'S', 'ğ' => 'g',
                'Ğ' => 'G', 'ü' => 'u', 'Ü' => 'U', 'ö' => 'o', 'Ö' => 'O',
                'ç' => 'c', 'Ç' => 'C', _ => c0,
            };
            // Characters the platform forbids in file names become '-', so "a/b" becomes "a-b".
            sb.Append(YasakKarakterler.Contains(c) ? '-' : c);
        }
        // Trim removes leading and trailing whitespace left after mapping.
        return sb.ToString().Trim();
    }

    public void DonemKaydir(int adim)
    {
        // A negative step moves back. AddMonths clamps the day, so day 31 moved into a 30-day
        // month lands on day 30. Tumu leaves Odak as it is. No reload is started here.
        Odak = Periyot switch
        {
            SirketKasaPeriyot.Gun => Odak.AddDays(adim),
            SirketKasaPeriyot.Ay => Odak.AddMonths(adim),
            SirketKasaPeriyot.Yil => Odak.AddYears(adim),
            _ => Odak,
        };
    }

    public void PeriyotSec(SirketKasaPeriyot p)
    {
        // Picking the current period does nothing, which avoids a redundant reload.
        if (Periyot == p) return;
        Periyot = p;
        // Not awaited. If a load is already running, YukleAsync returns at once without fetching.
        _ = YukleAsync();
    }

    public void KategoriSec(int? id)
    {
        KategoriId = id;
        // A chosen category and the unclassified filter exclude each other, so selecting a
        // category clears Belirsiz.
        if (id.HasValue) Belirsiz = false;
        _ = YukleAsync();
    }

    public void BelirsizDegistir(bool acik)
    {
        Belirsiz = acik;
        // Turning on the unclassified filter drops any chosen category for the same reason.
        if (acik) KategoriId = null;
        _ = YukleAsync();
    }

    public void SupheliDegistir(bool acik)
    {
        Supheli = acik;
        _ = YukleAsync();
    }

    public void PersonelSec(int? id)
    {
        PersonelId = id;
        _ = YukleAsync();
    }

    public void SuzgecleriSifirla()
    {
        Periyot = SirketKasaPeriyot.Tumu;
        Odak = TrZaman.Bugun();
        KategoriId = null;
        Belirsiz = false;
        PersonelId = null;
        Arama = string.Empty;
        Supheli = false;
        // Property setters do not reload by themselves, so all filters are reset first and then a
        // single load runs.
        _ = YukleAsync();
    }

    public async Task IlkYuklemeAsync(CancellationToken ct = default)
    {
        try
        {
            // A failure loading Tanimlar is recorded, and the page load below still runs.
            Tanimlar = await _servis.TanimlarAsync(ct).ConfigureAwait(true);
        }
        catch (Exception ex) { Hata = HataBildir.Mesaj(ex); }
        await YukleAsync(ct).ConfigureAwait(true);
    }

    [RelayCommand]
    public async Task YukleAsync(CancellationToken ct = default)
    {
        // This guard is shared with DahaEskiAsync, so a reload and an older-page fetch never
        // overlap.
        if (Yukleniyor) return;
        Yukleniyor = true;
        Hata = null;
        try
        {
            var (bas, bitis) = DonemSinirlari();
            var sayfa = await _servis.HareketlerAsync(bas, bitis, KategoriId, Belirsiz ? true : null,
                PersonelId, string.IsNullOrWhiteSpace(Arama) ? null : Arama!.Trim(),
                Supheli ? true : null, null, SayfaBoyu, true, ct).ConfigureAwait(true);
            Sayfa = sayfa;
            // Satirlar is get-only and bound, so it is emptied and refilled in place rather than
            // replaced.
            Satirlar.Clear();
            foreach (var s in sayfa.Satirlar) Satirlar.Add(s);
            // Incremented only after the rows are in place, so a view reacting to it sees the full
            // new page.
            YuklemeNo++;
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) { Hata = HataBildir.Mesaj(ex); }
        finally { Yukleniyor = false; }
    }

    /// <summary>Bir önceki sayfayı getirip satırların başına ekler.</summary>
    [RelayCommand]
    public async Task DahaEskiAsync(CancellationToken ct = default)
    {
        // Page 1 has nothing older before it.
        if (Yukleniyor || Sayfa.Sayfa <= 1) return;
        // Example: showing page 4 requests page 3.
        int hedef = Sayfa.Sayfa - 1;
        Yukleniyor = true;
        try
        {
            var (bas, bitis) = DonemSinirlari();
            var sayfa = await _servis.HareketlerAsync(bas, bitis, KategoriId, Belirsiz ? true : null,
                PersonelId, string.IsNullOrWhiteSpace(Arama) ? null : Arama!.Trim(),
                Supheli ? true : null, hedef, SayfaBoyu, null, ct).ConfigureAwait(true);
            // Bu arada başka bir yükleme sayfayı değiştirdiyse sonucu bırak.
            if (Sayfa.Sayfa != hedef + 1) return;
            // Inserting at index i keeps the fetched page's order, placing its rows ahead of the
            // rows already shown.
            for (int i = 0; i < sayfa.Satirlar.Count; i++)
                Satirlar.Insert(i, sayfa.Satirlar[i]);
            // Takes the fetched page's metadata, so Sayfa.Sayfa becomes hedef and the next call
            // asks one page lower. Satirlar is set to every row now shown.
            Sayfa = sayfa with { Satirlar = Satirlar.ToList() };
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) { Hata = HataBildir.Mesaj(ex); }
        finally { Yukleniyor = false; }
    }

    public async Task SilAsync(MineDor.Core.Models.SirketKasaHareket satir)
    {
        Hata = null;
        Bilgi = null;
        try
        {
            // After deletion the page is reloaded. That replaces all shown rows, including any
            // prepended older pages.
            await _servis.HareketSilAsync(satir.Id, default).ConfigureAwait(true);
            // Set before the reload; YukleAsync clears Hata but not Bilgi, so this message stays
            // visible.
            Bilgi = "Satır silindi (geri alınabilir).";
            await YukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex) { Hata = HataBildir.Mesaj(ex); }
    }

    public ObservableCollection<MineDor.Core.Models.SirketKasaPersonel> Personeller { get; } =
        new ObservableCollection<MineDor.Core.Models.SirketKasaPersonel>();

    [ObservableProperty, NotifyPropertyChangedFor(nameof(PersonelBosMu))]
    public partial bool PersonelYukleniyor { get; set; }

    [ObservableProperty] public partial string? PersonelArama { get; set; } = string.Empty;
    [ObservableProperty] public partial bool SilinmisleriGoster { get; set; }

    /// <summary>
    /// Personeller.Count raises no property notification, so PersonelYukleniyor notifies this and
    /// the load method raises it again after refilling.
    /// </summary>
    public bool PersonelBosMu => !PersonelYukleniyor && Personeller.Count == 0;

    [RelayCommand]
    public async Task PersonelleriYukleAsync(CancellationToken ct = default)
    {
        if (PersonelYukleniyor) return;
        PersonelYukleniyor = true;
        Hata = null;
        try
        {
            // The first filter argument is always null here. Search is trimmed, and blank search
            // becomes null.
            var liste = await _servis.PersonellerAsync(null,
                string.IsNullOrWhiteSpace(PersonelArama) ? null : PersonelArama!.Trim(),
                SilinmisleriGoster ? true : null, ct).ConfigureAwait(true);
            Personeller.Clear();
            foreach (var p in liste) Personeller.Add(p);
            OnPropertyChanged(nameof(PersonelBosMu));
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) { Hata = HataBildir.Mesaj(ex); }
        finally { PersonelYukleniyor = false; }
    }

    public async Task PersonelSilAsync(MineDor.Core.Models.SirketKasaPersonel p)
    {
        Hata = null;
        Bilgi = null;
        try
        {
            // After deletion the whole list is reloaded so the deleted-persons filter decides
            // whether this person still appears.
            await _servis.PersonelSilAsync(p.Id, default).ConfigureAwait(true);
            Bilgi = p.Ad + " silindi (geri alınabilir).";
            await PersonelleriYukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex) { Hata = HataBildir.Mesaj(ex); }
    }

    public async Task PersonelGeriAlAsync(MineDor.Core.Models.SirketKasaPersonel p)
    {
        Hata = null;
        Bilgi = null;
        try
        {
            // Restores the person and reloads the list with the current search and deleted-persons
            // filter.
            await _servis.PersonelGeriAlAsync(p.Id, default).ConfigureAwait(true);
            Bilgi = p.Ad + " geri alındı.";
            await PersonelleriYukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex) { Hata = HataBildir.Mesaj(ex); }
    }
}
