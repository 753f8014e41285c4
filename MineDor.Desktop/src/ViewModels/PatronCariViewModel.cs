/*
 * Loads the current-account summary for one firm from the repository and turns it into bindable
 * screen state: three summary amount rows, one flat list of section headers and account rows, and
 * consolidation, error and intra-group texts. VeriyiCekAsync stores the fetched model in _veri and
 * calls Yansit, which rebuilds both collections and sets the plain properties. AlanlariYansit then
 * raises change notifications for those plain properties, so it has to run after Yansit for
 * bindings to see the new values.
 */
using System.Collections.ObjectModel;
using MineDor.Core.Abstractions;
using MineDor.Core.Grafik;
using MineDor.Core.Models;
using MineDor.Core.Patron;

namespace MineDor.Desktop.ViewModels;

public sealed class PatronCariViewModel : PatronEkranTabani
{
    private readonly IPatronRepository _repository;
    private readonly string _firma;
    private readonly Func<string, string> _firmaAdi;
    private readonly bool _cariAcilabilir;
    private readonly string? _altBaslik;
    /// <summary>
    /// Stays null until the first successful fetch; VeriVar and every derived property read from
    /// it.
    /// </summary>
    private PatronCari? _veri;

    public PatronCariViewModel(IPatronRepository repository, string firma, Func<string, string> firmaAdi, bool cariAcilabilir)
    {
        _repository = repository;
        _firma = firma;
        _firmaAdi = firmaAdi;
        _cariAcilabilir = cariAcilabilir;
    }

    public override bool VeriVar => _veri is not null;

    public string Baslik => "Cari Hesaplar";

    public string AltBaslik
    {
        init => _altBaslik = value;
        // Recomputed on each read from the init-time text plus the loaded consolidation state;
        // before any data arrives it is asked with false and null.
        get => PatronGrupIciKurallari.AltBaslik(_altBaslik, _veri?.Konsolide ?? false, _veri?.GrupIciElenen);
    }

    public bool AltBaslikGorunur => !string.IsNullOrWhiteSpace(AltBaslik);

    public PatronGrupIciKarti? GrupIciKarti { get; private set; }

    public bool GrupIciKartiGorunur => GrupIciKarti is not null;

    public ObservableCollection<PatronTutarSatiri> OzetSatirlari { get; } = new();

    public ObservableCollection<PatronListeSatiri> Satirlar { get; } = new();

    public string KonsolideNotu { get; private set; } = string.Empty;

    public bool KonsolideNotuGorunur => KonsolideNotu.Length > 0;

    public string FirmaHatalariMetni { get; private set; } = string.Empty;

    public bool FirmaHatalariGorunur => FirmaHatalariMetni.Length > 0;

    protected override async Task VeriyiCekAsync(bool yenile, CancellationToken ct)
    {
        // ConfigureAwait(true) resumes on the captured context, so Yansit changes the
        // ObservableCollections on that context rather than on a pool thread.
        PatronCari yeni = await _repository.CariAsync(_firma, yenile, ct).ConfigureAwait(true);
        _veri = yeni;
        Yansit();
    }

    private void Yansit()
    {
        PatronCari? m = _veri;
        // With no data the previous collections and texts are left as they are.
        if (m is null)
        {
            return;
        }
        OzetSatirlari.Clear();
        OzetSatirlari.Add(new PatronTutarSatiri("Alacağımız", m.Alacagimiz, adet: m.BorcluSayisi, adetBirimi: "borçlu cari", firca: PatronFircalari.Yesil));
        OzetSatirlari.Add(new PatronTutarSatiri("Borcumuz", m.Borcumuz, adet: m.AlacakliSayisi, adetBirimi: "alacaklı cari"));
        // Net is receivables minus payables; for 1500 and 2000 it is -500 and gets the red brush,
        // while exactly 0 stays green.
        double net = m.Alacagimiz - m.Borcumuz;
        OzetSatirlari.Add(new PatronTutarSatiri("Net", net, firca: net >= 0 ? PatronFircalari.Yesil : PatronFircalari.Kirmizi, kalin: true));

        KonsolideNotu = PatronGrupIciKurallari.BasitToplamNotuGosterilir(m.Konsolide, m.GrupIciElenen)
            ? "Firmaların birbirinden alacağı ve borcu elenmedi (basit toplam)."
            : string.Empty;
        FirmaHatalariMetni = PatronMetin.FirmaHatalari(m.FirmaHatalari, _firmaAdi) ?? string.Empty;
        GrupIciKarti = PatronGrupIciKarti.Kur(m.Konsolide, m.GrupIciElenen, _firmaAdi, GrupIciKarti);

        // Cleared once here and then filled by two appends, so debtors always come before
        // creditors.
        Satirlar.Clear();
        Doldur("En büyük borçlular (bize borçlu)", m.EnBuyukBorclular, m.Konsolide);
        Doldur("En büyük alacaklılar (biz borçluyuz)", m.EnBuyukAlacaklilar, m.Konsolide);
    }

    private void Doldur(string baslik, IReadOnlyList<PatronCariSatiri> liste, bool konsolide)
    {
        // An empty list adds nothing, not even its section header.
        if (liste.Count == 0)
        {
            return;
        }
        Satirlar.Add(PatronListeSatiri.BolumBasligi(baslik));
        foreach (PatronCariSatiri c in liste)
        {
            // Title falls back to the code when the name is null; in a consolidated view the
            // subtitle adds the firm name after " · " to tell firms apart. Each row keeps its
            // source record as the tag, and the constructor flag decides whether it can be
            // clicked.
            Satirlar.Add(new PatronListeSatiri(
                c.Unvan ?? c.Kod,
                konsolide ? c.Kod + " · " + _firmaAdi(c.FirmaKod) : c.Kod,
                PatronSayi.TlFormat(c.Bakiye),
                etiket: c)
            {
                Tiklanabilir = _cariAcilabilir,
            });
        }
    }

    protected override void AlanlariYansit()
    {
        // Collections are left out because ObservableCollection raises its own notifications.
        foreach (string ad in new[]
        {
            nameof(KonsolideNotu), nameof(KonsolideNotuGorunur),
            nameof(FirmaHatalariMetni), nameof(FirmaHatalariGorunur),
            nameof(AltBaslik), nameof(AltBaslikGorunur), nameof(GrupIciKarti), nameof(GrupIciKartiGorunur),
        })
        {
            OnPropertyChanged(ad);
        }
    }
}
