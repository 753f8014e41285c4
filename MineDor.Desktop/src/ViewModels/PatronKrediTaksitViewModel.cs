using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using Windows.UI.Text;
using Microsoft.UI.Xaml.Media;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Bir kredi sözleşmesinin taksit tablosu ekranı: üstte sözleşme kartı ve toplam
/// kutucukları, altta süzülebilir taksit satırları. BSMV/KKDF sütunları yalnız
/// veride değer varsa gösterilir (veride işaret yoksa sütun göstermek yanıltır).
/// </summary>
public sealed class PatronKrediTaksitViewModel : PatronRaporEkrani
{
    private readonly PatronRaporYukleyici<PatronKrediTaksitIstegi, PatronKrediTaksitTablosu> _yukleyici;

    /// <summary>
    /// A static method group is passed because the instance does not exist yet while the chained
    /// constructor arguments are evaluated.
    /// </summary>
    public PatronKrediTaksitViewModel(IPatronRepository repository, string firma, string kod)
        : this(PatronKrediTaksitKurallari.Yukleyici(repository, firma, kod, HataMetni))
    {
    }

    private PatronKrediTaksitViewModel(
        PatronRaporYukleyici<PatronKrediTaksitIstegi, PatronKrediTaksitTablosu> yukleyici)
        : base(yukleyici)
    {
        _yukleyici = yukleyici;
        // This first projection has to come after the field assignment; otherwise it would never
        // see data the loader already holds.
        Yansit();
    }

    private static string HataMetni(Exception ex) =>
        PatronHata.Mesaj(ex, PatronKrediTaksitKurallari.HataMetni);

    /// <summary>Sayfa başlığı.</summary>
    public string Baslik => "Taksit Tablosu";

    /// <summary>Etkin süzgeç.</summary>
    public TaksitSuzgeci Suzgec { get; private set; }

    /// <summary>Süzgeç çiplerinde etkin olanın vurgulanması (WinUI Segmented benzeri).</summary>
    public IReadOnlyList<CipGorunumu> SuzgecCipleri { get; private set; } = Array.Empty<CipGorunumu>();

    /// <summary>Süzülmüş taksit satırları.</summary>
    public IReadOnlyList<PatronTaksitSatiri> Satirlar { get; private set; } = Array.Empty<PatronTaksitSatiri>();

    /// <summary>Satır varsa tablo gösterilir.</summary>
    public bool TabloGorunur => Satirlar.Count > 0;

    /// <summary>Seçilen süzgeçte hiç satır yoksa özel boş metni.</summary>
    public string BosMetni { get; private set; } = string.Empty;

    /// <summary>Boş metni varsa gösterilir.</summary>
    public bool BosGorunur => BosMetni.Length > 0;

    /// <summary>Üstteki sözleşme kartının adı: açıklama, yoksa banka, yoksa kod.</summary>
    public string SozlesmeAdi { get; private set; } = string.Empty;

    /// <summary>Sözleşme kartının alt satırı: kod ve/veya banka.</summary>
    public string SozlesmeAltMetni { get; private set; } = string.Empty;

    /// <summary>Alt satır varsa gösterilir.</summary>
    public bool SozlesmeAltGorunur => SozlesmeAltMetni.Length > 0;

    /// <summary>Dövizli sözleşmelerde gösterilen not; dövizsizse boş metin.</summary>
    public string DovizNotu { get; private set; } = string.Empty;

    /// <summary>Döviz notu varsa gösterilir.</summary>
    public bool DovizNotuGorunur => DovizNotu.Length > 0;

    /// <summary>Toplam kutucukları — başlık + toplam satırları.</summary>
    public IReadOnlyList<PatronToplamKarti> ToplamKartlari { get; private set; } = Array.Empty<PatronToplamKarti>();

    /// <summary>Özet ölçüleri (kalan ana para, kredi tutarı, tarihler, faiz, taksit sayısı, sonraki taksit).</summary>
    public IReadOnlyList<PatronOzetOlcusu> Olculer { get; private set; } = Array.Empty<PatronOzetOlcusu>();

    /// <summary>"Ödenen x/y taksit".</summary>
    public string OdenenMetni { get; private set; } = string.Empty;

    /// <summary>"x gecikmiş" veya boş.</summary>
    public string GecikmisMetni { get; private set; } = string.Empty;

    /// <summary>Gecikmiş metni varsa gösterilir.</summary>
    public bool GecikmisGorunur => GecikmisMetni.Length > 0;

    /// <summary>Ödenme ilerlemesi yüzdesi (0–100).</summary>
    public double Ilerleme { get; private set; }

    /// <summary>İlerleme değeri varsa çubuk gösterilir.</summary>
    public bool IlerlemeGorunur { get; private set; }

    /// <summary>Açıklama satırları.</summary>
    public string NotlarMetni { get; private set; } = string.Empty;

    /// <summary>Notlar varsa gösterilir.</summary>
    public bool NotlarGorunur => NotlarMetni.Length > 0;

    /// <summary>Tabloda herhangi bir satırda BSMV değeri varsa sütun görünür ("hiç yoksa sütun göstermek yanıltır").</summary>
    public bool BsmvGorunur { get; private set; }

    /// <summary>Tabloda herhangi bir satırda KKDF değeri varsa sütun görünür.</summary>
    public bool KkdfGorunur { get; private set; }

    /// <summary>Ödenen sütunu gösterilir mi.</summary>
    public bool OdenenGorunur { get; private set; } = true;

    /// <summary>Süzgeç çipi seçildiğinde.</summary>
    public void SuzgecSec(string? anahtar)
    {
        // A null or unparseable key leaves the filter unchanged. Choosing the chip that is already
        // active also returns early, which skips a full re-projection and a burst of change
        // notifications.
        if (!Enum.TryParse(anahtar, out TaksitSuzgeci yeni) || yeni == Suzgec)
        {
            return;
        }

        Suzgec = yeni;
        Yansit();
    }

    protected override void Yansit()
    {
        // The null-conditional guards any call to Yansit made before _yukleyici is assigned. The
        // base constructor runs before line 31, so if it projects, the field is still null and the
        // else branch clears the screen.
        if (_yukleyici?.Veri is { } t)
        {
            // This single formatter fixes the contract currency for the card, the totals and every
            // row. All amounts on the screen are therefore formatted the same way.
            Func<double, string> para = tutar => PatronKrediTaksitKurallari.SozlesmeTutari(tutar, t.DovizCinsi, true);

            SozlesmeKartiniKur(t, para);
            NotlarMetni = string.Join(Environment.NewLine, t.Notlar);
            ToplamKartlari = PatronKrediTaksitKurallari.ToplamSatirlari(t)
                .Select(s => new PatronToplamKarti(s, para)).ToList();
            // There is one chip per enum value, in declaration order. Labels are built from the
            // full instalment list, so they stay the same whichever filter is active.
            SuzgecCipleri = Enum.GetValues<TaksitSuzgeci>().Select(s => new CipGorunumu(
                s.ToString(),
                PatronKrediTaksitKurallari.SuzgecEtiketi(s, t.Taksitler),
                s == Suzgec)).ToList();
            // This is computed once so the row cells and the OdenenGorunur column flag always
            // agree.
            bool odenenGoster = PatronKrediTaksitKurallari.OdenenTutarGosterilir(t);
            Satirlar = PatronKrediTaksitKurallari.TaksitleriSuz(t.Taksitler, Suzgec)
                .Select(x => new PatronTaksitSatiri(x, para, odenenGoster)).ToList();
            // A null result means no special message, and the empty string hides the empty-state
            // text through BosGorunur.
            BosMetni = PatronKrediTaksitKurallari.BosMetni(t, Suzgec) ?? string.Empty;
            // BSMV/KKDF sütunlarını görünür kılmak için toplamda veya herhangi bir
            // satırda bir değer olmalı; tamamı 0 → sütun gereksiz.
            BsmvGorunur = t.Toplam.Bsmv != 0 || t.Taksitler.Any(x => x.Bsmv != 0);
            KkdfGorunur = t.Toplam.Kkdf != 0 || t.Taksitler.Any(x => x.Kkdf != 0);
            OdenenGorunur = odenenGoster;
        }
        else
        {
            GecikmisMetni = NotlarMetni = DovizNotu = SozlesmeAltMetni = SozlesmeAdi = string.Empty;
            OdenenMetni = string.Empty;
            Olculer = Array.Empty<PatronOzetOlcusu>();
            Ilerleme = 0;
            IlerlemeGorunur = false;
            ToplamKartlari = Array.Empty<PatronToplamKarti>();
            SuzgecCipleri = Array.Empty<CipGorunumu>();
            Satirlar = Array.Empty<PatronTaksitSatiri>();
            BosMetni = string.Empty;
        }

        // Every property has a private setter with no notification of its own, so this list is the
        // only place bindings learn of changes. A property added to the screen must be added here
        // as well. Computed ones such as TabloGorunur are listed because their source changed.
        foreach (string ad in new[]
        {
            nameof(Suzgec), nameof(SuzgecCipleri), nameof(Satirlar), nameof(TabloGorunur),
            nameof(BosMetni), nameof(BosGorunur), nameof(SozlesmeAdi), nameof(SozlesmeAltMetni), nameof(SozlesmeAltGorunur),
            nameof(DovizNotu), nameof(DovizNotuGorunur), nameof(Olculer), nameof(OdenenMetni),
            nameof(GecikmisMetni), nameof(GecikmisGorunur), nameof(Ilerleme), nameof(IlerlemeGorunur), nameof(NotlarMetni),
            nameof(NotlarGorunur), nameof(ToplamKartlari), nameof(BsmvGorunur), nameof(KkdfGorunur), nameof(OdenenGorunur),
        })
        {
            OnPropertyChanged(ad);
        }
    }

    /// <summary>Sayfa üst kartı: sözleşme adı, kalan/kredi/kullanım/kapanış/faiz/taksit sayısı/sonraki taksit + ilerleme.</summary>
    private void SozlesmeKartiniKur(PatronKrediTaksitTablosu t, Func<double, string> para)
    {
        // Only null falls through with ??. An empty Aciklama is still used as the name, and
        // nothing falls back to the bank or code.
        string adi = t.Aciklama ?? t.BankaAd ?? t.Kod;
        SozlesmeAdi = adi;
        List<string> alt = new();
        // The code and bank name are only added when they differ from the title, so nothing
        // repeats. For example, with Aciklama null and BankaAd "X Bank", the title is "X Bank" and
        // the subtitle is just the code.
        if (t.Kod.Length > 0 && t.Kod != adi)
        {
            alt.Add(t.Kod);
        }

        if (t.BankaAd is { } banka && banka != adi)
        {
            alt.Add(banka);
        }

        SozlesmeAltMetni = string.Join(" · ", alt);

        string? doviz = PatronKrediTaksitKurallari.DovizEtiketi(t.DovizCinsi);
        // A null label means the contract is not in a foreign currency, and the note stays hidden.
        DovizNotu = doviz is not null ? "Dövizli sözleşme: tutarlar " + doviz + " cinsinden." : string.Empty;

        List<PatronOzetOlcusu> olculer = new()
        {
            new("Kalan ana para", para(t.KalanAnapara), kalin: true),
            new("Kredi tutarı", para(t.KrediTutari)),
        };
        if (t.KullanimTarihi is { } kullanim)
        {
            olculer.Add(new("Kullanım tarihi", PatronMetin.Tarih(kullanim)));
        }

        if (t.KapanisTarihi is { } kapanis)
        {
            olculer.Add(new("Kapanış tarihi", PatronMetin.Tarih(kapanis)));
        }

        if (PatronKrediTaksitKurallari.FaizOraniMetni(t.FaizOrani) is { } harf)
        {
            olculer.Add(new("Faiz oranı", harf));
        }

        // When the plan is incomplete, the count is flagged in amber with the actual row count.
        // For example, 24 instalments with 20 plan rows shows "24 (planda 20 satır)".
        olculer.Add(new("Taksit sayısı",
            PatronBicim.AdetFormat(t.TaksitSayisi) +
            (t.PlanEksik ? " (planda " + PatronBicim.AdetFormat(t.PlanSatiri) + " satır)" : string.Empty),
            firca: t.PlanEksik ? PatronFircalari.Amber : null));
        if (t.SonrakiVade is { } vade)
        {
            // A known due date with an unknown amount still produces the measure, with a
            // placeholder text instead of the amount.
            string tutar = t.SonrakiTaksit is { } st ? para(st) : "tutar bilinmiyor";
            olculer.Add(new("Sonraki taksit", PatronMetin.Tarih(vade) + " · " + tutar));
        }

        Olculer = olculer;
        OdenenMetni = $"Ödenen {PatronBicim.AdetFormat(t.OdenenTaksit)} / {PatronBicim.AdetFormat(t.TaksitSayisi)} taksit";
        // A count of zero or below gives empty text, which hides the overdue label.
        GecikmisMetni = t.GecikmisTaksit > 0 ? PatronBicim.AdetFormat(t.GecikmisTaksit) + " gecikmiş" : string.Empty;
        // Null progress hides the bar. Ilerleme is still set, to 0, so the binding never holds a
        // stale value.
        double? ilerleme = PatronKrediTaksitKurallari.TaksitIlerlemesi(t);
        IlerlemeGorunur = ilerleme.HasValue;
        // The rule returns a fraction, and the bar expects 0–100. For example, 0.25 becomes 25.
        Ilerleme = (ilerleme ?? 0) * 100;
    }
}

/// <summary>Özet ölçüsü (etiket + değer).</summary>
public sealed class PatronOzetOlcusu(string etiket, string deger, Brush? firca = null,
    bool kalin = false)
{
    /// <summary>Sol etiket ("Kalan ana para", "Taksit sayısı").</summary>
    public string Etiket { get; } = etiket;

    /// <summary>Sağ değer.</summary>
    public string Deger { get; } = deger;

    /// <summary>Değer fırçası (amber özel, birincil diğer).</summary>
    public Brush Firca { get; } = firca ?? PatronFircalari.Birincil;

    /// <summary>Kalın vurgu (kalan ana para).</summary>
    public FontWeight Kalinlik { get; } = kalin ? Microsoft.UI.Text.FontWeights.SemiBold : Microsoft.UI.Text.FontWeights.Normal;

    /// <summary>Değer punto boyutu.</summary>
    public double Boyut { get; } = kalin ? 16 : 14;
}

/// <summary>Tek toplam kutucuğu: başlık + satırları (ilk satır vurgulu).</summary>
public sealed class PatronToplamKarti
{
    public PatronToplamKarti(TaksitToplamSatiri satir, Func<double, string> para)
    {
        if (satir is null)
        {
            throw new ArgumentNullException("satir");
        }

        if (para is null)
        {
            throw new ArgumentNullException("para");
        }

        Baslik = satir.Etiket;
        // Only the first total item, at index 0, is emphasized. Its order comes from
        // ToplamKalemleri.
        Satirlar = PatronKrediTaksitKurallari.ToplamKalemleri(satir.Toplam)
            .Select((k, i) => new PatronTutarSatiri(k.Item1, k.Item2,
                null, "kayıt", null, (i == 0), para))
            .ToList();
    }

    /// <summary>Küçük başlık.</summary>
    public string Baslik { get; }

    /// <summary>Kutu satırları (ilk satır vurgulu).</summary>
    public IReadOnlyList<PatronTutarSatiri> Satirlar { get; }
}

/// <summary>Taksit tablosunun bir satırı — tipli alanlar.</summary>
public sealed class PatronTaksitSatiri
{
    public PatronTaksitSatiri(PatronKrediTaksiti t, Func<double, string> para, bool odenenGoster)
    {
        if (t is null)
        {
            throw new ArgumentNullException("t");
        }

        if (para is null)
        {
            throw new ArgumentNullException("para");
        }

        No = PatronBicim.AdetFormat(t.TaksitNo);
        // A missing due date or remaining principal shows a dash, so the cell is never blank or
        // shows a misleading zero.
        Vade = t.Vade is { } vade ? PatronMetin.Tarih(vade) : "—";
        TaksitDurumCipi d = PatronKrediTaksitKurallari.DurumCipi(t.Durum);
        DurumMetni = d.Etiket;
        (Brush Sol, Brush Arka) rozet = PatronFircalari.Rozet(d.Vurgu);
        DurumFircasi = rozet.Sol;
        DurumZemini = rozet.Arka;
        Taksit = para(t.Taksit);
        Anapara = para(t.Anapara);
        Faiz = para(t.Faiz);
        Bsmv = para(t.Bsmv);
        Kkdf = para(t.Kkdf);
        KalanAnapara = t.KalanAnapara is { } kalan ? para(kalan) : "—";
        // When the paid column is hidden, the cell is left empty rather than showing a formatted
        // zero.
        Odenen = odenenGoster ? para(t.OdenenAnapara) : string.Empty;
        // Planned, not yet paid instalments draw their paid amount in amber; every other status
        // uses the primary brush.
        OdenenFircasi = t.Durum == PatronTaksitDurumu.Bekliyor ? PatronFircalari.Amber : PatronFircalari.Birincil;
        Evrak = t.OdemeEvrakNo ?? "—";
    }

    /// <summary>Sıra (No).</summary>
    public string No { get; }

    /// <summary>Vade.</summary>
    public string Vade { get; }

    /// <summary>Durum etiketi (rozet içeriği).</summary>
    public string DurumMetni { get; }

    /// <summary>Rozet yazı fırçası.</summary>
    public Brush DurumFircasi { get; }

    /// <summary>Rozet zemini.</summary>
    public Brush DurumZemini { get; }

    /// <summary>Taksit tutarı.</summary>
    public string Taksit { get; }

    /// <summary>Anapara.</summary>
    public string Anapara { get; }

    /// <summary>Faiz.</summary>
    public string Faiz { get; }

    /// <summary>BSMV.</summary>
    public string Bsmv { get; }

    /// <summary>KKDF.</summary>
    public string Kkdf { get; }

    /// <summary>Kalan anapara.</summary>
    public string KalanAnapara { get; }

    /// <summary>Ödenen anapara (gösterilmiyorsa boş).</summary>
    public string Odenen { get; }

    /// <summary>Ödenen sütun fırçası (planlı → amber).</summary>
    public Brush OdenenFircasi { get; }

    /// <summary>Ödeme evrak no.</summary>
    public string Evrak { get; }
}
