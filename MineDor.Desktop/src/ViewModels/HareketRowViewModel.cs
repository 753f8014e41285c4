using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Core.Bicim;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Ekstre panelindeki bir hareket satırının görünümü. Cari hareket, ekstre PDF'inden
/// okunan gelen belge (çek/senet satırı) olabilir — panel hangi rozetleri ve aksiyon
/// düğmelerini çizeceğine bakarak ayırt eder.
/// </summary>
public sealed partial class HareketRowViewModel : ObservableObject
{
    public CariHareket Hareket { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BakiyeMetni))]
    public partial decimal? Bakiye { get; set; }

    /// <summary>Satırın BAKİYE hücresine yazılacak metin.</summary>
    public string BakiyeMetni => CariHareket.BakiyeMetni(Bakiye);

    /// <summary>Bakiyeyi bu satırın API'den gelen özgün değerine geri döndürür.</summary>
    public void BakiyeyiSifirla()
    {
        // Bakiye may be overwritten after construction, so this puts back the value the row was
        // created with.
        Bakiye = Hareket.Bakiye;
    }

    /// <summary>Doluysa bu satır bir cari hareket değil, ekstre PDF'inden okunan bir gelen belge (çek/senet).</summary>
    public GelenBelge? TaslakBelge { get; private init; }

    public bool GelenTaslakMi => TaslakBelge is not null;

    public string EvrakTipiGosterim => TaslakBelge?.EvrakTipMetni ?? Hareket.EvrakTipAciklama;

    /// <summary>Bakiyeye girmemiş gelen belgede alacak gösterilmez.</summary>
    public string AlacakGosterim => !GelenTaslakMi || TaslakBakiyeyeGirdi ? Hareket.FormatlanmisAlacak : "—";

    [ObservableProperty]
    private string cinsiGosterim;

    /// <summary>Hareketin detay (children) çağrısının durumu.</summary>
    [ObservableProperty]
    private bool isLoadingDetay;

    [ObservableProperty]
    private bool isDetayLoaded;

    /// <summary>Detay çağrısı başarısız olduğunda gösterilecek hata metni — null ise hata yok.</summary>
    [ObservableProperty]
    private string? detayHataMesaji;

    public BulkObservableCollection<CariHareket> DetayKalemler { get; } = new();

    /// <summary>
    /// Defaults to true so that rows built from a ledger entry always show their credit; only
    /// GelenTaslak sets it from the PDF row.
    /// </summary>
    private bool TaslakBakiyeyeGirdi { get; init; } = true;

    public HareketRowViewModel(CariHareket hareket)
    {
        Hareket = hareket;
        CinsiGosterim = hareket.CinsiAciklama;
        Bakiye = hareket.Bakiye;
    }

    public static HareketRowViewModel GelenTaslak(EkstrePdfSatiri.Taslak satir)
    {
        var b = satir.Belge;
        var belgeNo = b.BelgeNoMetni;
        // Only a cheque or note that has not entered the balance gets its amount and currency
        // appended to the document number, since its credit cell shows "—"; both the amount and a
        // non-empty currency code are required.
        if (!satir.BakiyeyeGirdi && b.Tutar is { } tutar && b.DovizKodu is { Length: > 0 } kod)
            belgeNo += $" ({TrBicim.ParaSade(tutar)} {kod})";
        // EvrakTip -2 keeps the synthetic row out of IsFatura and MakbuzMu, so it never shows a
        // PDF button; Meblag, and so Alacak, stays 0 unless the document entered the balance.
        return new HareketRowViewModel(new CariHareket(
            FaturaGuid: null,
            FormatlanmisTarih: b.TarihMetni,
            EvrakTip: -2,
            Seri: null,
            Sira: 0,
            BelgeNo: b.BelgeNo,
            Aciklama: null,
            Cinsi: null,
            Meblag: satir.BakiyeyeGirdi ? b.Tutar ?? 0m : 0m,
            Tip: 0,
            Bakiye: satir.Bakiye,
            IsBorc: false,
            HamBorc: null,
            HamAlacak: null,
            EBelgeGonderildi: null))
        { TaslakBelge = b, TaslakBakiyeyeGirdi = satir.BakiyeyeGirdi, CinsiGosterim = belgeNo };
    }

    public bool IsFatura => Hareket.EvrakTip is 0 or 63;

    public bool DevirMi => Hareket.DevirMi;

    /// <summary>Önceki yıla geçiş satırında gösterilen yıl, ör. "2025" (yalnızca o satırda dolu).</summary>
    public string? DevirGeriEtiket { get; init; }

    public bool DevirGeriVar => !string.IsNullOrEmpty(DevirGeriEtiket);

    public string DevirGeriIpucu =>
        "Başlangıcı " + DevirGeriEtiket + " yılına al — devrin içindeki hareketler görünsün";

    /// <summary>Önceki yıla geçiş satırının komutu; parametre seçilen tarih aralığı nesnesi.</summary>
    public System.Windows.Input.ICommand? DevirGeriKomut { get; init; }

    public bool IsAlisFatura => IsFatura && Hareket.EvrakTip == 0;

    /// <summary>
    /// Invoices, pending waybills or returns, carry-over rows and statement PDF rows have no detail
    /// call.
    /// </summary>
    public bool IsDetayDestekli => !IsFatura && !Hareket.BekleyenIrsaliyeMi
                                           && !Hareket.BekleyenIadeMi && !DevirMi && !GelenTaslakMi;

    /// <summary>Hareket bir makbuz veya bordro mu (evrak tipine göre).</summary>
    public bool MakbuzMu => MakbuzEvrakTipleri.Contains(Hareket.EvrakTip);

    /// <summary>Satırda belge PDF düğmesi gösterilsin mi: fatura (FaturaGuid dolu) veya makbuz.</summary>
    public bool BelgePdfVar =>
        (IsFatura && !string.IsNullOrEmpty(Hareket.FaturaGuid)) || MakbuzMu;

    /// <summary>
    /// Titles are keyed by evrak tipi; any code not listed falls back to "Makbuz".
    /// </summary>
    public string MakbuzBaslik => Hareket.EvrakTip switch
    {
        1  => "Tahsilat Makbuzu",
        64 => "Tediye Makbuzu",
        34 => "Gelen Havale Makbuzu",
        35 => "Gönderilen Havale Makbuzu",
        43 => "Çek İade Giriş Bordrosu",
        66 => "Senet Çıkış Bordrosu",
        44 => "Senet İade Giriş Bordrosu",
        48 => "Senet İade Çıkış Bordrosu",
        80 => "Çek İade Bordrosu",
        86 => "Karşılıksız Çek İade Bordrosu",
        84 => "Protestolu Senet İade Bordrosu",
        78 => "Senet İade Bordrosu",
        81 => "Teminat Çek İade Bordrosu",
        _  => "Makbuz",
    };

    /// <summary>
    /// Must list the same evrak tipleri as the MakbuzBaslik switch; a type added to only one of
    /// them either gets the generic "Makbuz" title or never shows the PDF button.
    /// </summary>
    private static readonly HashSet<int> MakbuzEvrakTipleri =
        [1, 64, 34, 35, 43, 66, 44, 48, 80, 86, 84, 78, 81];
}

public sealed record YilSecenek(int Yil, string Ad)
{
    /// <summary>
    /// Returns Ad so a control without a template displays the label instead of the record text.
    /// </summary>
    public override string ToString() => Ad;
}
