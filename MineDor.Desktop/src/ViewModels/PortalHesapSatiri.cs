/*
 * Holds one portal account row for the list view. Fixed fields are read from the DTO, while the
 * center code can be reassigned afterwards. Four sub-sections (caris, GR centers, tax numbers and
 * the installment cap) each expose a loading, empty or failed state. Callers set the busy flag for
 * a section while fetching, then call its assign method or set Tavan. Each status text combines
 * that flag with an "arrived" marker to tell "not loaded yet" from "really empty". Derived values
 * are computed rather than stored, so every mutator raises change notices for the properties that
 * depend on it.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Portal hesap listesindeki bir satırın ViewModel'i — bu sınıf yalnız veriyi tutar ve INPC bildirir.
/// </summary>
public sealed partial class PortalHesapSatiri : ObservableObject
{
    /// <summary>
    /// Only the constructor sets this field, so DTO-backed properties such as Aktif never change
    /// during the row's life and nothing raises notices for them.
    /// </summary>
    private PortalHesapListeSatiriDto _dto;

    /// <summary>
    /// Starts from the DTO value but SrmrkAta can overwrite it; every center-related property reads
    /// this field, not the DTO.
    /// </summary>
    private string? _srmrkKodu;

    public PortalHesapSatiri(PortalHesapListeSatiriDto dto)
    {
        _dto = dto;
        _srmrkKodu = _dto.SrmrkKodu;
        Cariler = [];
        GrMerkezleri = [];
        // Seeding from the DTO lets the badge show before the GR list is fetched; GrMerkezleriAta
        // later replaces it with the list length.
        _ekMerkezSayisi = _dto.EkMerkezSayisi;
        VergiNolari = [];
    }

    public int Id => _dto.Id;
    public string KullaniciAdi => _dto.KullaniciAdi;
    public string CariKod => _dto.CariKod;
    public bool Aktif => _dto.Aktif;

    public string? SrmrkKodu => _srmrkKodu;

    /// <summary>
    /// Whitespace-only counts as no center, the same test MerkezAtanmis uses.
    /// </summary>
    public bool GrMi => !string.IsNullOrWhiteSpace(_srmrkKodu);

    /// <summary>Merkez atanmışsa merkez kodu, değilse hesabın görünen adı.</summary>
    public string? GorunenAd => string.IsNullOrWhiteSpace(_srmrkKodu) ? _dto.GorunenAd : _srmrkKodu;

    /// <summary>
    /// Depends only on the DTO's cari code, so it is fixed for the row.
    /// </summary>
    public bool GrHesabiMi => GrCari.CariMi(_dto.CariKod);

    /// <summary>
    /// Every property derived from _srmrkKodu must be listed below, or its bindings keep the old
    /// value. MerkezUyariGoster is included because it reads MerkezAtanmis.
    /// </summary>
    public void SrmrkAta(string? srmrkKodu)
    {
        _srmrkKodu = srmrkKodu;
        OnPropertyChanged(nameof(SrmrkKodu));
        OnPropertyChanged(nameof(GrMi));
        OnPropertyChanged(nameof(GorunenAd));
        OnPropertyChanged(nameof(MerkezAtanmis));
        OnPropertyChanged(nameof(MerkezUyariGoster));
        OnPropertyChanged(nameof(MerkezDuzenleButonu));
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(AksiyonEtkin))]
    public partial bool AktiflikDegisiyor { get; set; }

    /// <summary>
    /// While an active-state change is in progress, row actions are disabled.
    /// </summary>
    public bool AksiyonEtkin => !AktiflikDegisiyor;

    public bool PasifRozetiGoster => !_dto.Aktif;
    /// <summary>
    /// Passive rows are dimmed to 0.55 opacity.
    /// </summary>
    public double SatirOpakligi => _dto.Aktif ? 1.0 : 0.55;

    /// <summary>
    /// The UTC timestamp is shown in local time; null means the account has never logged in.
    /// </summary>
    public string SonAktiflikMetni => _dto.SonAktiflikUtc is { } sonGiris
        ? $"Son giriş: {sonGiris.ToLocalTime():dd.MM.yyyy HH:mm}"
        : "Henüz hiç giriş yapılmadı.";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DetayGoster))]
    public partial bool Acik { get; set; }

    public bool DetayGoster => Acik;

    /// <summary>Bu satırda yenilenen şifre; yalnız açık satırda gösterilir (bkz. <see cref="YeniSifreyiGoster"/>).</summary>
    [ObservableProperty]
    public partial string? YeniSifre { get; set; }

    /// <summary>Yenilenen şifreyi satırda gösterir.</summary>
    public void YeniSifreyiGoster(string? sifre) => YeniSifre = sifre;

    /// <summary>Bu hesabın erişebildiği cariler (GR carileri hariç).</summary>
    public ObservableCollection<PortalHesapCariDto> Cariler { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CarilerDurumMetni), nameof(CarilerDurumGoster))]
    public partial bool CarilerYukleniyor { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CarilerDurumMetni), nameof(CarilerDurumGoster))]
    public partial bool CarilerAlinamadi { get; set; }

    /// <summary>Cari listesini GR carilerini eleyerek doldurur; ham sayı durum metni için saklanır.</summary>
    public void CarileriAta(IReadOnlyList<PortalHesapCariDto> cariler)
    {
        // Clearing first means repeated calls replace the list instead of appending to it.
        Cariler.Clear();
        // The count is taken before filtering so the status text can tell "every cari was a GR
        // cari" from "no caris at all". For example, 3 entries that are all GR caris leave Cariler
        // empty with a raw count of 3.
        _hamCariSayisi = cariler.Count;
        foreach (var cari in cariler)
        {
            if (GrCari.CariMi(cari.CariKod)) continue;
            Cariler.Add(cari);
        }
        _carilerGeldi = true;
        // A successful assign clears any earlier failure flag.
        CarilerAlinamadi = false;
        // _carilerGeldi and _hamCariSayisi are plain fields, so the dependent properties must be
        // notified by hand.
        OnPropertyChanged(nameof(CarilerDurumMetni));
        OnPropertyChanged(nameof(CarilerDurumGoster));
    }

    private bool _carilerGeldi;
    private int _hamCariSayisi;

    /// <summary>Bkz. <see cref="CarileriAta"/>.</summary>
    public string? CarilerDurumMetni
    {
        get
        {
            // Loading takes priority over failure, and failure over the result. Null hides the
            // text both before data arrives and when any cari is visible.
            if (CarilerYukleniyor) return "Yükleniyor…";
            if (CarilerAlinamadi) return "Cari listesi alınamadı.";
            if (!_carilerGeldi || Cariler.Count > 0) return null;
            // Reached only when every returned cari was filtered out as a GR cari. The wording
            // depends on whether the account itself is a GR account.
            if (_hamCariSayisi > 0)
                return GrHesabiMi
                    ? "Yalnız bağlı GR müşterisi (yukarıda)"
                    : "Yalnız eklenen GR müşterileri (aşağıda)";
            // Reached only when the server returned no caris at all.
            return Aktif ? "Erişilebilir cari bulunamadı." : "Hesap pasif — şu an hiçbir cariye erişimi yok.";
        }
    }
    public bool CarilerDurumGoster => CarilerDurumMetni != null;

    public bool MerkezAtanmis => !string.IsNullOrWhiteSpace(_srmrkKodu);

    public bool MerkezUyariGoster => GrHesabiMi && !MerkezAtanmis;

    public string MerkezDuzenleButonu => MerkezAtanmis ? "Değiştir" : "Müşteri Ata";

    public BulkObservableCollection<PortalHesapGrMerkezDto> GrMerkezleri { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(GrDurumMetni), nameof(GrDurumGoster), nameof(GrAksiyonEtkin))]
    public partial bool GrMesgul { get; set; }

    /// <summary>Liste bir kez atandıktan sonra true — henüz gelmedi ile gerçekten boş ayrılsın diye.</summary>
    public bool GrMerkezleriGeldi { get; private set; }

    /// <summary>
    /// GR listesini atar; <see cref="EkMerkezSayisi"/> da bu anda listenin boyuna göre güncellenir.
    /// </summary>
    public void GrMerkezleriAta(IReadOnlyList<PortalHesapGrMerkezDto> liste)
    {
        // GrMerkezleriGeldi is set after the list, so the status getters see the new contents once
        // notified.
        GrMerkezleri.ReplaceAll(liste);
        GrMerkezleriGeldi = true;
        // For example, a list of 2 makes the badge read "+2 müşteri", while an empty list hides
        // it.
        EkMerkezSayisiAta(liste.Count);
        OnPropertyChanged(nameof(GrDurumMetni));
        OnPropertyChanged(nameof(GrDurumGoster));
    }

    public int EkMerkezSayisi => _ekMerkezSayisi; private int _ekMerkezSayisi;

    /// <summary>Bkz. <see cref="GrMerkezleriAta"/> — 0 ise gösterilmiyor.</summary>
    public bool EkMerkezRozetiGoster => _ekMerkezSayisi > 0;
    public string EkMerkezRozetMetni => $"+{_ekMerkezSayisi} müşteri";

    /// <summary>Bkz. <see cref="GrMerkezleriAta"/>.</summary>
    private void EkMerkezSayisiAta(int sayi)
    {
        // An unchanged value skips the notices.
        if (_ekMerkezSayisi == sayi) return;
        _ekMerkezSayisi = sayi;
        OnPropertyChanged(nameof(EkMerkezSayisi));
        OnPropertyChanged(nameof(EkMerkezRozetiGoster));
        OnPropertyChanged(nameof(EkMerkezRozetMetni));
    }

    /// <summary>Bkz. <see cref="CarilerDurumMetni"/>.</summary>
    public string? GrDurumMetni
    {
        get
        {
            // Once data has arrived, GrMesgul is ignored, so a reload keeps showing the previous
            // result rather than the loading text.
            if (GrMerkezleriGeldi) return GrMerkezleri.Count == 0 ? "Bağlı GR müşterisi yok." : null;
            return GrMesgul ? "Yükleniyor…" : null;
        }
    }
    public bool GrDurumGoster => GrDurumMetni != null;
    public bool GrAksiyonEtkin => !GrMesgul;

    /// <summary>Hesabın ek vergi numaraları.</summary>
    public BulkObservableCollection<PortalHesapVergiNoDto> VergiNolari { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(VknDurumMetni), nameof(VknDurumGoster), nameof(VknAksiyonEtkin))]
    public partial bool VknMesgul { get; set; }

    public bool VergiNolariGeldi { get; private set; }

    /// <summary>
    /// The tax number section is hidden for GR accounts.
    /// </summary>
    public bool VknBolumuGoster => !GrHesabiMi;

    /// <summary>Bkz. <see cref="GrMerkezleriAta"/>.</summary>
    public void VergiNolariAta(IReadOnlyList<PortalHesapVergiNoDto> liste)
    {
        // Follows the same sequence as GrMerkezleriAta but has no badge count to update.
        VergiNolari.ReplaceAll(liste);
        VergiNolariGeldi = true;
        OnPropertyChanged(nameof(VknDurumMetni));
        OnPropertyChanged(nameof(VknDurumGoster));
    }

    /// <summary>Bkz. <see cref="CarilerDurumMetni"/>.</summary>
    public string? VknDurumMetni
    {
        get
        {
            // As with GR centers, the busy flag matters only before the first assign.
            if (VergiNolariGeldi) return VergiNolari.Count == 0 ? "Ek vergi numarası yok — hesap yalnız kendi carisinin vergi kimliğini görüyor." : null;
            return VknMesgul ? "Yükleniyor…" : null;
        }
    }
    public bool VknDurumGoster => VknDurumMetni != null;
    public bool VknAksiyonEtkin => !VknMesgul;

    /// <summary>Bu hesabın banka bazlı taksit tavanı. Pasif hesapta gösterilmiyor (<see cref="TavanBolumuGoster"/>).
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TavanOzeti), nameof(TavanOzetGoster), nameof(TavanDuzenleGoster))]
    public partial PortalTaksitTavaniDto? Tavan { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TavanOzeti), nameof(TavanOzetGoster))]
    public partial bool TavanYukleniyor { get; set; }

    /// <summary>
    /// Both the cap section and its summary follow Aktif alone, and Aktif never changes for this
    /// row.
    /// </summary>
    public bool TavanBolumuGoster => Aktif;

    /// <summary>Tavan alınamadı (yüklenme bitti, null) ya da pasifse Düzenle devre dışı.</summary>
    public bool TavanDuzenleGoster => Aktif && Tavan is not null;

    /// <summary>Satır listesinin okunabilir özeti — tek TextBlock'ta, her satır ayrı bir banka kuralı.</summary>
    public string TavanOzeti
    {
        get
        {
            // The loading text appears only when no previous cap exists; during a refresh the old
            // summary stays visible.
            if (TavanYukleniyor && Tavan is null) return "Yükleniyor…";
            // Not loading and still null is treated as a failed fetch.
            if (Tavan is null) return "Taksit tavanı alınamadı.";
            if (Tavan.TanimliKuralYok) return $"Varsayılan · {Tavan.VarsayilanTavan} taksit (tüm bankalar)";

            var satirlar = new List<string>();
            // The first line is the general rule, or the default as a fallback, followed by one
            // line per bank rule. For example, with no general rule, a default of 6 and one bank
            // rule this gives "Diğer bankalar · 6 taksit (varsayılan)" followed by a newline and
            // the bank line.
            if (Tavan.Genel is { } genel)
                satirlar.Add(SatirOzeti(genel));
            else
                satirlar.Add($"Diğer bankalar · {Tavan.VarsayilanTavan} taksit (varsayılan)");
            foreach (var satir in Tavan.BankaSatirlari)
                satirlar.Add(SatirOzeti(satir));
            return string.Join("\n", satirlar);
        }
    }

    public bool TavanOzetGoster => Aktif;

    private static string SatirOzeti(PortalTaksitSatiriDto s)
    {
        // Geçerliliği bitmiş kuralda bitiş sonrası tavan gösterilir.
        var maxTaksit = s.Gecerli ? s.MaxTaksit : s.BitisSonrasiTavan;
        // Precedence is expired, then unlimited, then a known end date; otherwise no duration text
        // is added.
        var sureBilgisi = s.SuresiDoldu
            ? " (süresi doldu)"
            : s.Suresiz
                ? " (süresiz)"
                : s.GecerliBitisUtc is { } bitis
                    ? $" ({bitis.ToLocalTime():dd.MM HH:mm}'e kadar)"
                    : string.Empty;
        // The warning is appended only when the POS is passive and the row carries a bank code.
        var posUyarisi = s.AcquirerPasif && s.BankaKodu is not null
            ? "  ⚠ Bu bankanın POS'u pasif — satır uygulanmıyor, kaldırabilirsiniz."
            : string.Empty;
        // The result has the form "bank · N taksit", then the optional duration note, then the
        // optional POS warning.
        return $"{s.GorunenBanka} · {maxTaksit} taksit{sureBilgisi}{posUyarisi}";
    }
}
