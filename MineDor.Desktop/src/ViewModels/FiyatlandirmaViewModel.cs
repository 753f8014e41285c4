/*
 * Backs a pricing screen for one document. It holds the editable line collection, note and
 * revision lists, header and paper DTOs, and a set of flags that decide which actions show and are
 * enabled. When line content changes, the document is marked dirty unless lines are being loaded,
 * and the summary and connection conditions are refreshed. When the user touches a line, that line
 * leaves automatic-connection waiting and is marked as edited by hand. Editability depends on
 * document status, stockless mode, whether the document was sent to the system, and whether any
 * line is invoiced on another document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Services;
using Microsoft.UI.Dispatching;

namespace MineDor.Desktop.ViewModels;

public sealed partial class FiyatlandirmaViewModel : ObservableObject
{
    private readonly ILorrelinApi _api;
    private readonly ILorrelinPdfApi _pdfApi;
    private readonly ILorrelinYazmaApi _yazmaApi;
    private readonly ITeklifService _teklif;
    private readonly IFiyatlamaGezinmeState _gezinme;
    private readonly IAuthService _auth;

    private int _sira;
    private bool _listeUygulamaPlanli;
    private bool _satirlarYukleniyor;
    private CancellationTokenSource _rozetCts;
    private bool _onayDamgasiIptalEdildi;
    private bool _kagitCizildi;
    private bool _gibNobetCalisiyor;
    private bool _kapandi;
    private const int GeriAlimEnFazla = 40;
    /// <summary>
    /// Holds a line and its snapshot taken before a cell edit began; it is null when no edit is
    /// pending.
    /// </summary>
    private (FiyatlamaSatirGirdi Satir, FiyatlamaSatirGirdi.Anlik Onceki)? _hucreDuzenlemeOncesi;
    private readonly List<FiyatlamaGeriAlimAdimi> _geriAlim = new();

    public FiyatlandirmaViewModel(ILorrelinApi api, ILorrelinPdfApi pdfApi, ILorrelinYazmaApi yazmaApi,
        ITeklifService teklif, IFiyatlamaGezinmeState gezinme, IAuthService auth)
    {
        _api = api;
        _pdfApi = pdfApi;
        _yazmaApi = yazmaApi;
        _teklif = teklif;
        _gezinme = gezinme;
        _auth = auth;

        Satirlar.IcerikDegisti += (_, _) =>
        {
            // Lines filled while `_satirlarYukleniyor` is true do not set `Kirli`, but the summary
            // and connection conditions are still refreshed.
            if (!_satirlarYukleniyor) Kirli = true;
            OzetiYenile();
            BaglantiSartlariniYenile();
        };

        // Kullanıcının dokunduğu satır elle düzenlendi olarak işaretlenir ve otomatik bağlantı beklemesinden çıkar.
        Satirlar.SatirKullaniciDokundu += (s, _) =>
        {
            // Events raised by any sender other than a `FiyatlamaSatirGirdi` are ignored.
            if (s is not FiyatlamaSatirGirdi satir) return;
            // Removing a guid that is not in the set does nothing, so a line touched repeatedly is
            // handled the same way each time.
            _baglantiOtomatikBekleyen.Remove(satir.SthGuid);
            satir.ElleDuzenlendiIsaretle();
        };
    }

    public FiyatlamaSatirGirdiCollection Satirlar { get; } = new();
    public BulkObservableCollection<CariNotSatiri> CariNotSatirlari { get; } = new();
    public BulkObservableCollection<FiyatlamaRevizyonSatiri> Revizyonlar { get; } = new();

    /// <summary>
    /// This is null when no user is signed in, and the role gates then receive null.
    /// </summary>
    private string CurrentRol => _auth.CurrentUser?.Rol;

    public bool BaglantiSartiEkleyebilir => RolKapilari.BaglantiSartiEklemeErisimi(CurrentRol);

    /// <summary>
    /// The button appears only when the role allows it, a document and header are loaded, the
    /// account code is not blank, and no account note exists yet.
    /// </summary>
    public bool BaglantiSartiEkleGorunur =>
        BaglantiSartiEkleyebilir && !BelgeYok && Baslik is not null
        && !string.IsNullOrWhiteSpace(CariKod) && !CariNotVar;

    /// <summary>Notu ekleyeni gösteren ipucu yalnız geliştirici rolüne görünür.</summary>
    public bool EkleyenGorulebilir => CurrentRol == "gelistirici";

    public string BaglantiNotuIpucu => EkleyenGorulebilir ? "Sağ tık: bu notu kim yazdı?" : null;
    /// <summary>
    /// Each entry pairs one trimmed note line with the rule parsed from it; `NotKurallariniKur`
    /// rebuilds the list from `CariNot`.
    /// </summary>
    private readonly List<(string Etiket, BaglantiSarti Kural)> _notKurallari = new();

    /// <summary>Bağlantı şartı eklendikten sonra cari notu ve not kurallarını tazeler.</summary>
    public void BaglantiSartiEklendi(BaglantiSartiEklemeSonucu sonuc)
    {
        // On an error result or blank text, the existing note, rules and message stay as they
        // were.
        if (sonuc.Durum == BaglantiSartiEklemeDurumu.Hata || string.IsNullOrWhiteSpace(sonuc.Metin)) return;
        CariNot = sonuc.Metin;
        NotKurallariniKur();
        // `CariNotVar` and `BaglantiSartiEkleGorunur` are computed values, so their change
        // notifications are raised here by hand after `CariNot` is set.
        OnPropertyChanged(nameof(CariNotVar));
        OnPropertyChanged(nameof(BaglantiSartiEkleGorunur));
        BilgiMesaji = sonuc.Mesaj;
    }

    private void NotKurallariniKur()
    {
        _notKurallari.Clear();
        if (!string.IsNullOrWhiteSpace(CariNot))
        {
            // Splitting on '\n' and trimming also removes a trailing '\r'. For example,
            // "A\r\n\r\nB" gives "A", "" and "B"; the empty part is skipped, leaving two rules.
            foreach (var parca in CariNot.Split('\n'))
            {
                var metin = parca.Trim();
                if (metin.Length == 0) continue;
                _notKurallari.Add((metin, FiyatlamaKurallari.BaglantiSartiParse(metin)));
            }
        }
        // This runs even when the note is blank, so the connection conditions are refreshed
        // against an emptied rule list.
        BaglantiSartlariniYenile();
    }

    private string _seri = string.Empty;
    private string _cari = string.Empty;
    private string _tarih = string.Empty;

    private readonly Dictionary<string, IReadOnlyList<StokFiyatListe>> _fiyatListeleri = new();
    private readonly HashSet<string> _fiyatListeYukleniyor = new();
    private readonly HashSet<string> _listeUygulaBekleyen = new();

    private readonly HashSet<string> _listeliStoklar = new(System.StringComparer.Ordinal);
    private const int FiyatOnizlemeAzami = 5;

    private readonly Dictionary<string, IReadOnlyList<OncekiFiyatDto>> _oncekiFiyatlar = new();
    private readonly HashSet<string> _oncekiFiyatYukleniyor = new();
    private const int OncekiFiyatEsZamanliSiniri = 4;

    private readonly HashSet<string> _baglantiOtomatikBekleyen = new(System.StringComparer.Ordinal);

    private const string GibEngelSeriKapsamDisi = "SeriKapsamDisi";

    /// <summary>
    /// The queue is taken from the constructing thread, so UI dispatching works only if the view
    /// model is built on a UI thread.
    /// </summary>
    private readonly DispatcherQueue _ui = DispatcherQueue.GetForCurrentThread();

    [ObservableProperty] private FiyatlamaListeDto? baslik;
    [ObservableProperty] private string? cariNot;
    [ObservableProperty] private FiyatlamaKagitDto? kagit;

    [ObservableProperty]
    private string durum = "FIYAT_BEKLIYOR";

    [ObservableProperty]
    private string cariKod;
    [ObservableProperty]
    private bool yukleniyor = true;
    [ObservableProperty]
    private bool kaydediliyor;
    [ObservableProperty]
    private bool pdfYukleniyor;
    [ObservableProperty] private bool revizyonYukleniyor;
    [ObservableProperty] private string bilgiMesaji;
    [ObservableProperty]
    private bool belgeYok;
    [ObservableProperty] private string acikSatirGuid;

    [ObservableProperty]
    private bool sistemeGonderildi;

    [ObservableProperty]
    private bool stoksuz;

    [ObservableProperty]
    private bool mikroyaYazilmis;
    [ObservableProperty]
    private bool kirli;
    [ObservableProperty]
    private int? vadeGunOverride;

    /// <summary>
    /// Only these four statuses allow editing; any other status, including null, closes the
    /// document.
    /// </summary>
    public static bool DuzenlenebilirDurum(string durum) =>
        durum == "FIYAT_BEKLIYOR"
        || durum == "FIYATLANDI"
        || durum == "ONAYLANDI"
        || durum == "GONDERILDI";

    /// <summary>
    /// With no lines, `All` returns true, so an empty document can still count as editable when the
    /// other conditions hold.
    /// </summary>
    public bool Duzenlenebilir => !BelgeYok && !Stoksuz && DuzenlenebilirDurum(Durum)
        && !SistemeGonderildi && Satirlar.All(s => !s.Faturalandi);
    /// <summary>
    /// True once the document is written to Mikro and stays true until it is sent to the system.
    /// </summary>
    public bool MikroyaYazildi => MikroyaYazilmis && !SistemeGonderildi;
    public bool MasrafOnayi => !BelgeYok && Stoksuz;

    public bool KaydetOnaylaGoster => Duzenlenebilir;
    public bool OnaylaGoster => Duzenlenebilir || MasrafOnayi;
    public bool AksiyonYokGoster => !Duzenlenebilir;

    /// <summary>Belgenin neden düzenlenemediğini kullanıcıya anlatan metin.</summary>
    public string AksiyonYokMetni
    {
        get
        {
            // The checks run in priority order: stockless first, then sent, then status, then
            // invoiced lines.
            if (Stoksuz)
                return "Masraf/hizmet faturası — satırlar Mikro'dan gelir ve değiştirilemez, yalnız onaylanır.";
            if (SistemeGonderildi)
                return "Sisteme gönderildi (e-fatura) — değiştirilemez.";
            if (!DuzenlenebilirDurum(Durum))
                return $"Belge durumu düzenlemeye kapalı (durum: “{Durum}”) — bu fatura düzenlenemez.";

            var faturalananlar = Satirlar.Where(s => s.Faturalandi).ToList();
            if (faturalananlar.Count == 0) return "Bu fatura düzenlenemez.";
            // For example, with 5 lines of which 2 are invoiced elsewhere, this reads "5 kalemin 2
            // tanesi…" and names the first invoiced line.
            return $"{Satirlar.Count} kalemin {faturalananlar.Count} tanesi başka bir faturaya bağlanmış "
                + $"(ilki: “{faturalananlar[0].StokIsim}”) — bu fatura düzenlenemez.";
        }
    }

    public bool SistemeGonderildiUyarisi => SistemeGonderildi;
    /// <summary>
    /// The "already written" notice disappears as soon as a pending change exists, and the
    /// unwritten-change warning takes its place.
    /// </summary>
    public bool MikroyaYazildiUyarisi => MikroyaYazildi && Duzenlenebilir && !YazilacakDegisiklikVar;

    public int YazilmamisSatirSayisi => Satirlar.Count(s => s.TabandanFarkli);

    public bool YazilmamisUyariGoster => Duzenlenebilir && YazilacakDegisiklikVar;

    public string YazilmamisUyariMetni
    {
        get
        {
            string fatura = MikroyaYazildi ? "YENİDEN YAZ'a" : "ONAYLA'ya";
            // When no line differs from its base values, the text uses the due-date wording
            // instead of a line count.
            string dogrudan = YazilmamisSatirSayisi != 0
                ? $"{YazilmamisSatirSayisi} kalem ekranda değişti, Mikro'ya YAZILMADI — {fatura} basın."
                : $"Vade değişikliği Mikro'ya YAZILMADI — {fatura} basın.";
            return dogrudan;
        }
    }

    /// <summary>
    /// A zero or negative unit price counts as missing.
    /// </summary>
    public int FiyatsizSayisi => Satirlar.Count(s => s.BirimFiyat <= 0m);

    public bool FiyatsizUyarisiAcilir => Duzenlenebilir && !MasrafOnayi && !Kaydediliyor && FiyatsizSayisi > 0;

    private string FiyatsizMetni => FiyatsizSayisi == 1
        ? "1 kalemin birim fiyatı girilmedi"
        : $"{FiyatsizSayisi} kalemin birim fiyatı girilmedi";

    /// <summary>
    /// If `Kagit` is null, the comparison is against null, so any set override counts as a pending
    /// change.
    /// </summary>
    public bool YazilacakDegisiklikVar =>
        Satirlar.Any(s => s.TabandanFarkli || s.TeklifBaglamaBekliyor)
            || VadeGunOverride != Kagit?.VadeOverrideGun;

    /// <summary>
    /// In expense mode, approval needs idle saving, at least one line and no prior Mikro write. In
    /// normal mode, every line must also be priced, and a document already written to Mikro needs a
    /// pending change. For example, 3 priced lines that are written and unchanged leave the button
    /// disabled.
    /// </summary>
    public bool OnaylaEtkin => MasrafOnayi
        ? !Kaydediliyor && Satirlar.Count > 0 && !MikroyaYazilmis
        : !Kaydediliyor && Satirlar.Count > 0 && FiyatsizSayisi == 0
            && (!MikroyaYazildi || YazilacakDegisiklikVar);
}
