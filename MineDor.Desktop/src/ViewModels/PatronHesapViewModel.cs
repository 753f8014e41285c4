/*
 * Fetches one account panel, identified by a key and a firm, and projects it into bindable state:
 * a total row, a date line with a warning brush, scope text, prefixes, net and leg chart series,
 * group shares and a group table, and a clickable account list. VeriyiCekAsync stores the model
 * and calls Yansit; AlanlariYansit then announces every property Yansit may have changed. When the
 * panel holds no accounts, every chart and table visibility flag is false and the list stays
 * empty. A row is clickable only if ledger opening is enabled and a ledger target resolves for
 * that account.
 */
using System.Collections.ObjectModel;
using MineDor.Core.Abstractions;
using MineDor.Core.Grafik;
using MineDor.Core.Models;
using MineDor.Core.Patron;

namespace MineDor.Desktop.ViewModels;

public sealed class PatronHesapViewModel : PatronEkranTabani
{
    private readonly IPatronRepository _repository;
    private readonly string _anahtar;
    private readonly string _firma;
    /// <summary>
    /// Used as the title until data provides one.
    /// </summary>
    private readonly string? _baslikYedegi;
    private readonly bool _muavinAcik;
    private readonly Func<string, string> _firmaAdi;
    private PatronHesapPaneli? _veri;

    public PatronHesapViewModel(
        IPatronRepository repository,
        string anahtar,
        string firma,
        string? baslikYedegi,
        bool muavinAcik,
        Func<string, string> firmaAdi)
    {
        _repository = repository;
        _anahtar = anahtar;
        _firma = firma;
        _baslikYedegi = baslikYedegi;
        _muavinAcik = muavinAcik;
        _firmaAdi = firmaAdi;
    }

    public string Anahtar => _anahtar;

    public string Firma => _firma;

    public override bool VeriVar => _veri is not null;

    /// <summary>
    /// Title order: panel title, then the constructor fallback, then the fixed "Hesaplar".
    /// </summary>
    public string Baslik => _veri?.Baslik ?? _baslikYedegi ?? "Hesaplar";

    /// <summary>
    /// Settable only at construction, which is why it is missing from the AlanlariYansit list.
    /// </summary>
    public string? AltBaslik { get; init; }

    public bool AltBaslikGorunur => !string.IsNullOrWhiteSpace(AltBaslik);

    public PatronTutarSatiri? Ozet { get; private set; }

    public ObservableCollection<PatronListeSatiri> Satirlar { get; } = new();

    public string TarihMetni { get; private set; } = string.Empty;

    public Microsoft.UI.Xaml.Media.Brush TarihFircasi { get; private set; } = PatronFircalari.Ikincil;

    public string KapsamMetni { get; private set; } = string.Empty;

    public IReadOnlyList<string> Onekler { get; private set; } = Array.Empty<string>();

    public bool OneklerGorunur => Onekler.Count > 0;

    public string FirmaHatalariMetni { get; private set; } = string.Empty;

    public bool FirmaHatalariGorunur => FirmaHatalariMetni.Length > 0;

    public bool BosPanel { get; private set; }

    public string BosMetni => "Bu panelde hesap yok.";

    public string NetBasligi { get; private set; } = string.Empty;

    public IReadOnlyList<Nokta> NetNoktalari { get; private set; } = Array.Empty<Nokta>();

    public bool NetGorunur { get; private set; }

    public Microsoft.UI.Xaml.Media.SolidColorBrush NetRenk { get; private set; } = PatronFircalari.Yesil;

    public Microsoft.UI.Xaml.Media.SolidColorBrush NetEksiRenk { get; private set; } = PatronFircalari.Kirmizi;

    public IReadOnlyList<Nokta> BacakNoktalari { get; private set; } = Array.Empty<Nokta>();

    public bool BacakGorunur { get; private set; }

    public PayListesi GrupPaylari { get; private set; } = PayListesi.Bos;

    public bool PayGorunur { get; private set; }

    public GrafikTabloVerisi GrupTablosu { get; private set; } = GrafikTabloVerisi.Bos;

    public bool GrupTablosuGorunur { get; private set; }

    protected override async Task VeriyiCekAsync(bool yenile, CancellationToken ct)
    {
        PatronHesapPaneli yeni = await _repository
            .HesapPaneliAsync(_anahtar, _firma, yenile, ct)
            .ConfigureAwait(true);
        _veri = yeni;
        Yansit();
    }

    private void Yansit()
    {
        PatronHesapPaneli? m = _veri;
        if (m is null)
        {
            return;
        }
        // Red only for an asset panel whose total is below zero; a negative total in any other
        // panel keeps the primary brush. Adet is the number of accounts in the panel.
        Ozet = new PatronTutarSatiri(
            PatronHesapKurallari.ToplamEtiketi(m),
            m.Toplam,
            adet: m.Hesaplar.Count,
            adetBirimi: "hesap",
            firca: m.Varlik && m.Toplam < 0 ? PatronFircalari.Kirmizi : PatronFircalari.Birincil,
            kalin: true);

        HesapTarihSatiri tarih = PatronHesapKurallari.TarihSatiri(m);
        TarihMetni = tarih.Metin;
        // Amber flags a date line the rules mark as missing.
        TarihFircasi = tarih.Eksik ? PatronFircalari.Amber : PatronFircalari.Ikincil;
        KapsamMetni = PatronHesapKurallari.KapsamMetni(m, _firmaAdi);
        Onekler = m.Onekler;
        FirmaHatalariMetni = PatronMetin.FirmaHatalari(m.FirmaHatalari, _firmaAdi) ?? string.Empty;
        // This flag gates every visibility flag below and the list fill.
        BosPanel = m.Hesaplar.Count == 0;

        NetBasligi = PatronHesapKurallari.AkisBasligi(m);
        NetNoktalari = PatronHesapKurallari.NetNoktalari(m.Akis);
        NetGorunur = !BosPanel && NetNoktalari.Count > 0;
        // Asset panels and panels with no known direction keep green for the main net colour and
        // red for its minus side; otherwise the pair is swapped, so a rising liability reads red.
        bool olumlu = m.Varlik || !m.YonBelli;
        NetRenk = olumlu ? PatronFircalari.Yesil : PatronFircalari.Kirmizi;
        NetEksiRenk = olumlu ? PatronFircalari.Kirmizi : PatronFircalari.Yesil;

        BacakNoktalari = PatronHesapKurallari.BacakNoktalari(m.Akis);
        BacakGorunur = !BosPanel && BacakNoktalari.Count > 0;

        GrupPaylari = PatronHesapKurallari.GrupPaylari(m.Gruplar);
        PayGorunur = !BosPanel && GrupPaylari.Kalemler.Count > 0;
        GrupTablosu = PatronHesapKurallari.GrupTablosu(m.Gruplar);
        // Based on the raw group count, not on the rows of the built table.
        GrupTablosuGorunur = !BosPanel && m.Gruplar.Count > 0;

        Satirlar.Clear();
        // Returning after Clear leaves the list without even its "Hesaplar" header.
        if (BosPanel)
        {
            return;
        }
        Satirlar.Add(PatronListeSatiri.BolumBasligi("Hesaplar"));
        foreach (PatronHesap h in m.Hesaplar)
        {
            // The && short-circuits, so no ledger target is resolved when ledger opening is off.
            bool tiklanabilir = _muavinAcik
                && PatronBicim.MuavinHedefiCoz(_firma, h) is not null;
            // The balance is red only for a negative balance in an asset panel, the same rule as
            // the total row.
            Satirlar.Add(new PatronListeSatiri(
                h.Ad ?? h.Kod,
                PatronHesapKurallari.SatirAltMetni(h, m.Konsolide, _firmaAdi),
                PatronSayi.TlFormat(h.Bakiye),
                (m.Varlik && h.Bakiye < 0) ? PatronFircalari.Kirmizi : PatronFircalari.Birincil,
                etiket: h)
            {
                Tiklanabilir = tiklanabilir,
            });
        }
    }

    protected override void AlanlariYansit()
    {
        // Anahtar, Firma and AltBaslik never change after construction and are not raised;
        // Satirlar raises its own notifications.
        foreach (string ad in new[]
        {
            nameof(Baslik), nameof(Ozet), nameof(TarihMetni), nameof(TarihFircasi),
            nameof(KapsamMetni), nameof(Onekler), nameof(OneklerGorunur),
            nameof(FirmaHatalariMetni), nameof(FirmaHatalariGorunur), nameof(BosPanel),
            nameof(NetBasligi), nameof(NetNoktalari), nameof(NetGorunur),
            nameof(NetRenk), nameof(NetEksiRenk),
            nameof(BacakNoktalari), nameof(BacakGorunur),
            nameof(GrupPaylari), nameof(PayGorunur),
            nameof(GrupTablosu), nameof(GrupTablosuGorunur),
        })
        {
            OnPropertyChanged(ad);
        }
    }
}
