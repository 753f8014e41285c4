/*
 * Covers four jobs on a pricing sheet: applying connection terms (BaglantiSarti) to its rows,
 * running the automatic rules, fetching the PDF and the revision history, and loading, approving
 * or cancelling approval of the sheet on the server. The document key _seri/_sira/_cari/_tarih is
 * shared state. Each async path captures it and checks AyniBelge after awaiting, so replies for a
 * document the user has left are dropped. YukleAsync fills _baglantiOtomatikBekleyen with every
 * row, and BaglantiOtomatikUygula drains it as rows are finished. The approve paths write to the
 * server and then reload through TazeleAsync. The partial On…Changed hooks pass property changes
 * on to the dependent computed properties.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

// Fiyatlama ekranının durum modeli.

public partial class FiyatlandirmaViewModel : ObservableObject
{
    /// <summary>
    /// Cari not satırlarını bağlantı şartlarından tazeler. Değişmediyse listeye dokunulmaz.
    /// </summary>
    private void BaglantiSartlariniYenile()
    {
        // Builds one note row per rule. A term is kept only when the rule has one, the sheet is
        // editable and at least one row can take it; otherwise the row carries null.
        var yeni = _notKurallari
            .Select(k =>
            {
                var sart = k.Kural is null || !Duzenlenebilir ? null : k.Kural;
                var aktif = sart is not null && BaglantiSartiUygulanabilir(sart);
                // Inactive rows always count as pending. The null-forgiving sart! is reached only
                // when aktif is true, and that requires sart to be non-null.
                var yazimBekleyen = !aktif || BaglantiSartiDegisecekVar(sart!);
                return new CariNotSatiri(k.Etiket, aktif ? sart : null, yazimBekleyen);
            })
            .ToList();
        // SequenceEqual compares element by element with Equals. When nothing changed the
        // collection is left alone, so no change notifications are raised.
        if (yeni.SequenceEqual(CariNotSatirlari)) return; // aynıysa hiç dokunma
        CariNotSatirlari.ReplaceAll(yeni);
    }

    /// <summary>Şart bu fişte en az bir kalemde uygulanabiliyor mu?</summary>
    public bool BaglantiSartiUygulanabilir(BaglantiSarti sart)
        => BaglantiSartiUygulananSayi(sart) > 0;

    /// <summary>
    /// Şartın uygulanacağı kalemlerden en az birinde fiyat ya da iskonto değişecek mi?
    /// </summary>
    private bool BaglantiSartiDegisecekVar(BaglantiSarti sart)
    {
        // Both the brand prefix and the list token are normalized before any comparison, so row
        // names and list names must be matched in normalized form too.
        var marka = TurkceArama.Normalize(sart.StokOnEk);
        var liste = TurkceArama.Normalize(sart.ListeToken);
        var prefixler = FiyatlamaKurallari.MarkaEsPrefiksler(marka);
        // A brand that normalizes to exactly "insert" switches to wholesale mode, where the target
        // list is "insert " followed by the normalized token.
        var toptan = marka == "insert";
        var insert = "insert " + liste;
        // Protected sink rows are skipped, so a term never counts as changing them.
        var korunan = FiyatlamaKurallari.KorunanLavaboIndeksleri(Satirlar);
        for (var i = 0; i < Satirlar.Count; i++)
        {
            if (korunan.Contains(i)) continue;
            var k = Satirlar[i];
            // A stock code with no loaded price lists is treated as having an empty list, so
            // BaglantiHedefListe can still run.
            var fiyatlar = _fiyatListeleri.TryGetValue(k.StokKod, out var kk) ? kk : [];
            var hedefListe = FiyatlamaKurallari.BaglantiHedefListe(k, prefixler, liste, toptan, insert, fiyatlar);
            if (hedefListe is null)
                continue;
            // Values within 0.005 count as equal. For example, a row discount of 20 against a term
            // discount of 20.004 differs by 0.004 and is not a change. The price is compared
            // against Para2 of the target list's gross price.
            if (Math.Abs(k.BirimFiyat - TeklifOlusturViewModel.Para2(hedefListe.BrutFiyat)) >= 0.005m
                || Math.Abs(k.Isk1 - sart.Iskonto1) >= 0.005m
                || Math.Abs(k.Isk2 - sart.Iskonto2) >= 0.005m
                || Math.Abs(k.Isk3 - sart.Iskonto3) >= 0.005m)
                return true;
        }
        // Also reached when no row has a target list, so an inapplicable term reports no change.
        return false;
    }

    /// <summary>
    /// Uses the same setup and skip rules as BaglantiSartiDegisecekVar but counts the rows that
    /// have a target list. A count of 0 makes BaglantiSartiUygulanabilir false.
    /// </summary>
    private int BaglantiSartiUygulananSayi(BaglantiSarti sart)
    {
        var marka = TurkceArama.Normalize(sart.StokOnEk);
        var liste = TurkceArama.Normalize(sart.ListeToken);
        var prefixler = FiyatlamaKurallari.MarkaEsPrefiksler(marka);
        var toptan = marka == "insert";
        var insert = "insert " + liste;
        var korunan = FiyatlamaKurallari.KorunanLavaboIndeksleri(Satirlar);
        var n = 0;
        for (var i = 0; i < Satirlar.Count; i++)
        {
            if (korunan.Contains(i)) continue;
            var k = Satirlar[i];
            var fiyatlar = _fiyatListeleri.TryGetValue(k.StokKod, out var kk) ? kk : [];
            if (FiyatlamaKurallari.BaglantiHedefListe(k, prefixler, liste, toptan, insert, fiyatlar) != null) n++;
        }
        return n;
    }

    /// <summary>
    /// Connection terms are written first, so brand discount alignment then runs on the prices
    /// those terms just wrote.
    /// </summary>
    private void OtomatikKurallariUygula()
    {
        BaglantiOtomatikUygula();
        MarkaIskontoHizalaUygula();
    }

    private void MarkaIskontoHizalaUygula()
    {
        // A read-only sheet, or one already written, is left untouched.
        if (!Duzenlenebilir || MikroyaYazilmis) return;
        // When alignment changed no row, the sheet is not marked dirty and the summary is not
        // rebuilt.
        if (FiyatlamaKurallari.MarkaIskontoHizala(Satirlar, _fiyatListeleri) == 0) return;
        Kirli = true;
        OzetiYenile();
    }

    /// <summary>
    /// Bekleyen kalemlere bağlantı şartlarını otomatik yazar. Düzenlenemeyen ya da
    /// Mikro'ya yazılmış belgede bekleyenler boşaltılır.
    /// </summary>
    private void BaglantiOtomatikUygula()
    {
        // With nothing pending, this pass costs nothing, even though it runs again as each price
        // list arrives.
        if (_baglantiOtomatikBekleyen.Count == 0) return;
        if (!Duzenlenebilir || MikroyaYazilmis)
        {
            _baglantiOtomatikBekleyen.Clear(); // değişmez: bu fiş görünüm-salt kaldı
            return;
        }
        // OfType keeps only BaglantiSarti rules and drops null ones. With no terms at all, the
        // pending set is emptied for good.
        var kurallar = _notKurallari.Select(k => k.Kural).OfType<BaglantiSarti>().ToList();
        if (kurallar.Count == 0)
        {
            _baglantiOtomatikBekleyen.Clear();
            return;
        }

        // Rows reported in Bitenler leave the pending set and are not written again. Rows not
        // reported stay pending for a later call.
        var sonuc = FiyatlamaKurallari.BaglantiOtomatikYaz(Satirlar, kurallar, _fiyatListeleri, _baglantiOtomatikBekleyen);
        foreach (var sthGuid in sonuc.Bitenler)
            _baglantiOtomatikBekleyen.Remove(sthGuid);
        // When nothing was applied, the dirty flag and the summary stay as they were.
        if (sonuc.Uygulanan == 0) return;
        Kirli = true;
        OzetiYenile();
    }

    /// <summary>
    /// Manual apply clears the pending set, so later automatic passes write nothing until the next
    /// load refills it.
    /// </summary>
    public void BaglantiSartiUygula(BaglantiSarti sart)
    {
        if (!Duzenlenebilir) return;
        _baglantiOtomatikBekleyen.Clear();
        var marka = TurkceArama.Normalize(sart.StokOnEk);
        var liste = TurkceArama.Normalize(sart.ListeToken);
        var prefixler = FiyatlamaKurallari.MarkaEsPrefiksler(marka);
        var toptan = marka == "insert";
        var insert = "insert " + liste;
        var korunan = FiyatlamaKurallari.KorunanLavaboIndeksleri(Satirlar);
        var n = 0;
        var bulunmayan = 0;
        var geriAlim = new List<(FiyatlamaSatirGirdi Satir, FiyatlamaSatirGirdi.Anlik Onceki)>();
        for (var i = 0; i < Satirlar.Count; i++)
        {
            if (korunan.Contains(i)) continue;
            var k = Satirlar[i];
            var fiyatlar = _fiyatListeleri.TryGetValue(k.StokKod, out var kk) ? kk : [];
            // Outside wholesale mode, a row takes part only if its normalized name starts with one
            // of the brand prefixes (ordinal compare). Wholesale mode skips this name filter.
            if (!toptan && !prefixler.Any(p => TurkceArama.Normalize(k.StokIsim).StartsWith(p, StringComparison.Ordinal))) continue;
            var hedefListe = FiyatlamaKurallari.BaglantiHedefListe(k, prefixler, liste, toptan, insert, fiyatlar);
            // A row that matched the prefix but has no target list is counted as missing, but only
            // outside wholesale mode.
            if (hedefListe is null) { if (!toptan) bulunmayan++; continue; }
            n++;
            // The snapshot is taken before BaglantiUygula changes the row, and all changed rows go
            // into a single undo step.
            geriAlim.Add((k, k.AnlikAl()));
            k.BaglantiUygula(hedefListe.BrutFiyat, sart.Iskonto1, sart.Iskonto2, sart.Iskonto3);
        }
        GeriAlimAdimiEkle("bağlantı şartı", geriAlim);
        // Builds the discount text from "%" and the first discount, adding "+" and the second and
        // third only when each is above 0. For example, 10, 5, 0 gives "%", the text of 10, "+"
        // and the text of 5.
        var isk = new System.Text.StringBuilder("%")
            .Append(FiyatlamaKurallari.TrToText(sart.Iskonto1));
        if (sart.Iskonto2 > 0) isk.Append('+').Append(FiyatlamaKurallari.TrToText(sart.Iskonto2));
        if (sart.Iskonto3 > 0) isk.Append('+').Append(FiyatlamaKurallari.TrToText(sart.Iskonto3));
        // Picks the message from the mode and the counts. For example, n=3 and bulunmayan=2
        // outside wholesale mode gives "3 kaleme uygulandı; 2 kalemde … listesi yok."
        BilgiMesaji = toptan
            ? (n > 0
                ? $"{n} kaleme insert {sart.ListeToken} listesi + {isk} uygulandı."
                : $"\"insert {sart.ListeToken}\" listesinde kalem yok.")
            : (n > 0
                ? bulunmayan > 0
                    ? $"{n} kaleme uygulandı; {bulunmayan} kalemde \"{sart.ListeToken}\" listesi yok."
                    : $"{n} kaleme {sart.ListeToken} listesi + {isk} uygulandı."
                : bulunmayan > 0
                    ? $"{bulunmayan} kalem eşleşti ama \"{sart.ListeToken}\" listesi bulunamadı."
                    : $"\"{sart.StokOnEk}\" ile başlayan kalem yok.");
        OzetiYenile();
    }

    /// <summary>
    /// PdfYukleniyor keeps requests from overlapping: a second call while one is running returns
    /// null at once. The method also returns null on cancellation or error, and the flag is always
    /// reset in finally.
    /// </summary>
    public async Task<byte[]?> KagitPdfAsync(int? revizyon = null, System.Threading.CancellationToken ct = default)
    {
        if (PdfYukleniyor) return null;
        PdfYukleniyor = true;
        try
        {
            var r = await _pdfApi.GetFiyatlandirmaKagitPdfAsync(_seri, _sira, _cari, _tarih, revizyon, ct);
            return await ApiHata.IcerikVeyaHataAsync(r, ct);
        }
        catch (Exception) when (ct.IsCancellationRequested) { return null; } // iptal: sessiz
        catch (Exception ex) { BilgiMesaji = "PDF alınamadı: " + HataBildir.Mesaj(ex); return null; }
        finally { PdfYukleniyor = false; }
    }

    /// <summary>PDF olarak kaydetme varsayılan dosya adı: "Beyaz Kagit SERI-SIRA.pdf".</summary>
    public string PdfDosyaAdi(int? revizyon = null)
    {
        // A blank series gives just the invariant number. For example, series "A", number 15 and
        // revision 2 give "Beyaz Kagit A-15 rev2.pdf".
        var belgeNo = string.IsNullOrWhiteSpace(_seri) ? _sira.ToString(CultureInfo.InvariantCulture) : $"{_seri}-{_sira}";
        var rev = revizyon.HasValue ? $" rev{revizyon}" : string.Empty;
        return $"Beyaz Kagit {belgeNo}{rev}.pdf";
    }

    public async Task RevizyonlariYukleAsync(System.Threading.CancellationToken ct = default)
    {
        // Cancellation is silent; other errors show a message. The loading flag is cleared in
        // every case.
        RevizyonYukleniyor = true;
        try
        {
            var liste = await _api.GetFiyatlandirmaRevizyonlarAsync(_seri, _sira, _cari, _tarih, ct);
            // The subtitle joins the local time, the user name and the changed-rows text with "  ·
            // ", leaving out blank parts. A missing user name therefore yields only two parts.
            Revizyonlar.ReplaceAll(liste.Select(r => new FiyatlamaRevizyonSatiri(
                r.RevizyonNo, r.AksiyonEtiket,
                string.Join("  ·  ", (new[] { ZamanTr(r.Zaman), string.IsNullOrWhiteSpace(r.KullaniciAdi) ? null : r.KullaniciAdi, r.DegisenSatirText })
                    .Where(s => !string.IsNullOrWhiteSpace(s))),
                r.ToplamTutarText)));
        }
        catch (Exception) when (ct.IsCancellationRequested) { /* sessiz */ }
        catch (Exception ex) { BilgiMesaji = "Geçmiş alınamadı: " + HataBildir.Mesaj(ex); }
        finally { RevizyonYukleniyor = false; }
    }

    // Revizyon zaman damgası UTC kabul edilir, yerel saatle TR biçiminde gösterilir.
    private static string ZamanTr(string? iso)
        => string.IsNullOrWhiteSpace(iso) || !DateTimeOffset.TryParse(iso, CultureInfo.InvariantCulture,
            DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var z)
            ? string.Empty
            : z.ToLocalTime().ToString("dd.MM.yyyy  HH:mm", Tr);

    public async Task OnayIptalEtAsync()
    {
        // Returns at once unless cancellation is currently allowed.
        if (!OnayIptalEdilebilir) return;
        // Onayın alındığı belge — istek uçuşta belge değişirse sonuç başka belgeye yazılmasın.
        var o = new FiyatlamaDetayArg(_seri, _sira, _cari, _tarih);
        Kaydediliyor = true;
        BilgiMesaji = null;
        try
        {
            var r = await _yazmaApi.IrsaliyeOnayIptalAsync(new FiyatlaIstekDto
            {
                Seri = _seri, Sira = _sira, CariKod = _cari, Tarih = _tarih
            });
            // A reply that arrives after the user moved to another document is discarded.
            if (!AyniBelge(o)) return;
            // A blank server status falls back to "FIYATLANDI".
            Durum = string.IsNullOrWhiteSpace(r.Durum) ? "FIYATLANDI" : r.Durum;
            MikroyaYazilmis = false; // onay kalktı
            _onayDamgasiIptalEdildi = true;
            BilgiMesaji = string.IsNullOrWhiteSpace(r.Mesaj) ? "Onay iptal edildi — fiyatlar olduğu gibi kaldı." : r.Mesaj;
            _gezinme.Dus(_seri, _sira, _cari, _tarih);
            NotifyDurum();
            NotifyKart();
        }
        catch (OperationCanceledException) when (!AyniBelge(o)) { }
        catch (Exception ex)
        {
            if (!AyniBelge(o)) return;
            BilgiMesaji = "Onay iptal edilemedi: " + HataBildir.Mesaj(ex);
        }
        finally { if (AyniBelge(o)) Kaydediliyor = false; }
    }

    /// <summary>
    /// Normally every row sends its Gonderilecek values. With fiyatsizlariAtla, rows priced at 0 or
    /// less send their base price and discounts instead. The base fields and quantity are sent for
    /// every row.
    /// </summary>
    private FiyatlaIstekDto OnaylaIstek(bool fiyatsizlariAtla = false) => new()
    {
        Seri = _seri, Sira = _sira, CariKod = _cari, Tarih = _tarih,
        Satirlar = Satirlar
            .Select(s => !fiyatsizlariAtla || s.BirimFiyat > 0
                ? new FiyatlaSatirDto
                {
                    SthGuid = s.SthGuid,
                    StokKod = s.StokKod,
                    BirimFiyat = s.GonderilecekBirimFiyat,
                    Isk1Yuzde = s.GonderilecekIsk1,
                    Isk2Yuzde = s.GonderilecekIsk2,
                    Isk3Yuzde = s.GonderilecekIsk3,
                    TabanBirimFiyat = s.TabanBirimFiyat,
                    TabanIsk1Yuzde = s.TabanIsk1,
                    TabanIsk2Yuzde = s.TabanIsk2,
                    TabanIsk3Yuzde = s.TabanIsk3,
                    TabanMiktar = s.Miktar
                }
                : new FiyatlaSatirDto
                {
                    SthGuid = s.SthGuid,
                    StokKod = s.StokKod,
                    BirimFiyat = s.TabanBirimFiyat,
                    Isk1Yuzde = s.TabanIsk1,
                    Isk2Yuzde = s.TabanIsk2,
                    Isk3Yuzde = s.TabanIsk3,
                    TabanBirimFiyat = s.TabanBirimFiyat,
                    TabanIsk1Yuzde = s.TabanIsk1,
                    TabanIsk2Yuzde = s.TabanIsk2,
                    TabanIsk3Yuzde = s.TabanIsk3,
                    TabanMiktar = s.Miktar
                })
            .ToList(),
        VadeOverrideGun = VadeGunOverride
    };

    /// <summary>
    /// Kâğıdı sunucudan yükler. Başka bir belgeye geçiliyorsa önceki belgenin önbellekleri
    /// boşaltılır; aynı belgenin tazelenmesinde çizili kâğıt yerinde kalır. Belge bulunamazsa
    /// <see cref="BelgeYok"/> işaretlenir ve false döner. Fiyat listeleri, önceki fiyatlar, GİB
    /// durumu ve teklif adayları arka planda gelir.
    /// </summary>
    public async Task<bool> YukleAsync(FiyatlamaDetayArg arg)
    {
        // Loading the same document again keeps the keys and caches, so the drawn sheet stays in
        // place.
        if (!AyniBelge(arg))
        {
            // The keys are switched first so that late replies for the previous document fail
            // their AyniBelge checks.
            _seri = arg.Seri;
            _sira = arg.Sira;
            _cari = arg.Cari;
            _tarih = arg.Tarih;
            OncekiKagidiUnut();
        }
        // CariKod is reassigned on every load, not only when the document changes.
        CariKod = _cari;
        BelgeYok = false;
        Yukleniyor = true;
        try
        {
            var detay = await _api.GetFiyatlandirmaDetayAsync(_seri, _sira, _cari, _tarih);
            // A reply for a document the user has already left is dropped.
            if (!AyniBelge(arg)) return false;

            Baslik = detay.Baslik;
            CariNot = detay.CariNot;
            Kagit = detay.Kagit;
            // A missing header or a blank status is treated as "FIYAT_BEKLIYOR".
            Durum = string.IsNullOrWhiteSpace(detay.Baslik?.Durum) ? "FIYAT_BEKLIYOR" : detay.Baslik!.Durum;
            // Either the server flag or the caller's flag is enough to set these.
            SistemeGonderildi = detay.Baslik?.SistemeGonderildi == true || arg.SistemeGonderildi;
            Stoksuz = detay.Baslik?.Stoksuz == true || arg.Stoksuz;
            // Being written is derived only from the status "GONDERILDI".
            MikroyaYazilmis = Durum == "GONDERILDI";
            _onayDamgasiIptalEdildi = false;
            VadeGunOverride = detay.Kagit?.VadeOverrideGun;

            // A null row array from the server becomes an empty sheet.
            var satirlar = (detay.Satirlar ?? Array.Empty<FiyatlamaSatirDto>())
                .Select(d => new FiyatlamaSatirGirdi(d)).ToList();
            int lavaboYazilan;
            // Set only around the bulk replacement and the sink rule, and reset in finally even if
            // either one throws.
            _satirlarYukleniyor = true;
            try
            {
                Satirlar.ReplaceAll(satirlar);
                SatirKilidiniYansit();
                // The sink rule writes only on a sheet that is editable and not yet written;
                // otherwise it just marks the rows already at the sink price.
                lavaboYazilan = FiyatlamaKurallari.LavaboOtomatikFiyat(Satirlar, Duzenlenebilir && !MikroyaYazilmis);
            }
            finally { _satirlarYukleniyor = false; }
            // A fresh load is dirty only when the sink rule wrote prices.
            Kirli = lavaboYazilan > 0;
            // Undo history is reset, so undo cannot step back into the previous load.
            GeriAlimiSifirla();
            SatirlariKapat();

            // Collects the non-blank stock codes, which drive the background price-list loads
            // below.
            _listeliStoklar.Clear();
            foreach (var kod in Satirlar.Select(s => s.StokKod).Where(k => !string.IsNullOrWhiteSpace(k)))
                _listeliStoklar.Add(kod);
            // Every line waits for the automatic connection terms until its price lists arrive;
            // BaglantiOtomatikUygula drops them on a view-only sheet.
            _baglantiOtomatikBekleyen.Clear();
            foreach (var s in Satirlar) _baglantiOtomatikBekleyen.Add(s.SthGuid);
            // The note rules are built after the rows and the pending set exist, since the note
            // rows are computed from both.
            NotKurallariniKur();

            KagitCizildi = true;
            OzetiYenile();
            NotifyKart();
            NotifyDurum();

            var stoklar = _listeliStoklar.ToList();
            // These calls are fire-and-forget, one per stock code plus three others, so the method
            // returns true before any of them finishes.
            foreach (var kod in stoklar) _ = FiyatListeleriYukleAsync(kod);
            _ = OncekiFiyatlariOndenCekAsync(stoklar);
            _ = GibDurumTazeleAsync(arg);
            _ = TeklifAdaylariniTaraAsync(arg);
            return true;
        }
        catch (Exception ex) when (ApiHata.Kod(ex) == System.Net.HttpStatusCode.NotFound)
        {
            // A 404 marks the document as missing, but only if the user is still on it.
            if (AyniBelge(arg)) BelgeSilindiIsaretle();
            return false;
        }
        catch (Exception ex)
        {
            if (AyniBelge(arg)) BilgiMesaji = "Kâğıt yüklenemedi: " + HataBildir.Mesaj(ex);
            return false;
        }
        finally
        {
            if (AyniBelge(arg)) Yukleniyor = false;
        }
    }

    /// <summary>Load ile aynı gidiş — taze kâğıt gelir.</summary>
    private Task<bool> TazeleAsync() => YukleAsync(new(_seri, _sira, _cari, _tarih, KartUnvan, SistemeGonderildi, Stoksuz, 0));

    /// <summary>
    /// The command runs the plain approval with a reload and without skipping unpriced rows.
    /// </summary>
    [RelayCommand]
    public Task OnaylaAsync() => OnaylaVeSonucAsync();

    /// <summary>
    /// Fiyatları Mikro'ya yazar, ardından onay damgasını kaldırır. Fiyatsız kalem
    /// varsa o kalemler taban değerleriyle gönderilir.
    /// </summary>
    public async Task<bool> OnaylamadanYazAsync()
    {
        if (!OnaylamadanYazilabilir) return false;
        var fiyatsizVar = FiyatsizSayisi > 0;
        // Prices are written first, skipping unpriced rows. The approval is cancelled only after
        // that write succeeds.
        if (!await OnaylaVeSonucAsync(true, fiyatsizVar))
            return false;

        await OnayIptalEtAsync();
        // If MikroyaYazilmis is still true after the cancel, the cancel failed. Its own message is
        // then wrapped in parentheses.
        BilgiMesaji = MikroyaYazilmis
            ? "Fiyatlar Mikro'ya YAZILDI ama onay damgası kaldırılamadı — kağıt ONAYLI görünüyor. Damgayı düğmeye uzun basarak geri alabilirsiniz. (" + BilgiMesaji + ")"
            : "Fiyatlar Mikro'ya yazıldı; kağıt onaylanmadı, “Bekleyen” kovasında kaldı.";
        return true;
    }

    public async Task<bool> OnaylaVeSonucAsync(bool tazele = true, bool fiyatsizlariAtla = false)
    {
        // Skip mode uses the OnaylamadanYazilabilir gate; plain approval uses OnaylaEtkin.
        if (fiyatsizlariAtla ? !OnaylamadanYazilabilir : !OnaylaEtkin) return false;
        // Expense approvals go to a separate endpoint and do not send rows.
        if (MasrafOnayi) return await MasrafOnaylaAsync(tazele);
        Kaydediliyor = true;

        // Pending offer links are captured before the write, using the same filter as the request.
        // Rows skipped as unpriced are left out, and TazeleAsync later replaces Satirlar.
        var bekleyenBaglar = Satirlar.Where(s => s.BekleyenTeklif != null && (!fiyatsizlariAtla || s.BirimFiyat > 0))
            .Select(s => (s.SthGuid, s.StokIsim, s.BekleyenTeklif!)).ToList();
        try
        {
            try
            {
                var r = await _yazmaApi.FiyatlandirmaOnaylaAsync(OnaylaIstek(fiyatsizlariAtla));
                Durum = string.IsNullOrWhiteSpace(r.Durum) ? "GONDERILDI" : r.Durum;
                Kirli = false;
                SatirlariKapat();
                // MikroyaYazilmis is set only for "GONDERILDI"; any other returned status leaves
                // it as it was.
                if (Durum == "GONDERILDI") MikroyaYazilmis = true;
                var mesaj = string.IsNullOrWhiteSpace(r.Mesaj) ? "Onaylandı ve Mikro'ya yazıldı." : r.Mesaj;
                // Offer links are written only after approval succeeds. Any result text is
                // appended to the message.
                var bagSonuc = await BekleyenTeklifBaglariniYazAsync(bekleyenBaglar);
                if (bagSonuc != null) mesaj += " " + bagSonuc;
                // Taze veri: kâğıdı, Durum rozetini ve düzenlenebilirliği sunucu neyse o yapsın.
                FiyatlandirmaListeViewModel.KovaOnbelleginiBosalt(); // Durum/tutar değişti; liste geri gelince taze çekilsin
                // BilgiMesaji is set after the reload, so the reload cannot replace the success
                // message.
                if (tazele) await TazeleAsync();
                BilgiMesaji = mesaj;
                return true;
            }
            catch (Exception ex) when (ApiHata.Kod(ex) == System.Net.HttpStatusCode.Conflict)
            {
                // Çakışma: kâğıt sunucudan tazelenir, sunucunun mesajı gösterilir.
                var hataMesaji = HataBildir.Mesaj(ex);
                // On a 409 conflict the sheet is reloaded. If the reload fails, the message warns
                // that the values on screen are stale.
                var tazelendi = await TazeleAsync();
                BilgiMesaji = tazelendi ? hataMesaji : hataMesaji + " (Kağıt YENİLENEMEDİ — ekrandaki değerler güncel değil, listeye dönüp yeniden açın.)";
                return false;
            }
            catch (Exception ex) { BilgiMesaji = "Onaylanamadı: " + HataBildir.Mesaj(ex); return false; }
        }
        finally { Kaydediliyor = false; }
    }

    /// <summary>
    /// Unlike plain approval, this path sets MikroyaYazilmis true whatever status comes back.
    /// </summary>
    private async Task<bool> MasrafOnaylaAsync(bool tazele)
    {
        Kaydediliyor = true;
        try
        {
            try
            {
                var r = await _yazmaApi.FiyatlandirmaMasrafOnaylaAsync(new FiyatlaIstekDto { Seri = _seri, Sira = _sira, CariKod = _cari, Tarih = _tarih });
                Durum = string.IsNullOrWhiteSpace(r.Durum) ? "GONDERILDI" : r.Durum;
                MikroyaYazilmis = true;
                Kirli = false;
                var mesaj = string.IsNullOrWhiteSpace(r.Mesaj) ? "Masraf faturası onaylandı." : r.Mesaj;
                FiyatlandirmaListeViewModel.KovaOnbelleginiBosalt();
                if (tazele) await TazeleAsync();
                BilgiMesaji = mesaj;
                return true;
            }
            catch (Exception ex) when (ApiHata.Kod(ex) == System.Net.HttpStatusCode.NotFound)
            {
                // A 404 here is read as the endpoint not existing on this server, not as a missing
                // document.
                BilgiMesaji = "Masraf faturası onayı bu sunucuda henüz yok (uç yayında değil).";
                return false;
            }
            catch (Exception ex) { BilgiMesaji = "Onaylanamadı: " + HataBildir.Mesaj(ex); return false; }
        }
        finally { Kaydediliyor = false; }
    }

    partial void OnDurumChanged(string value) => NotifyDurum();

    partial void OnYukleniyorChanged(bool value) => NotifyGovde();

    /// <summary>
    /// Saving disables approval, so OnaylaEtkin and the GIB write gate are re-raised.
    /// </summary>
    partial void OnKaydediliyorChanged(bool value)
    {
        OnPropertyChanged(nameof(OnaylaEtkin));
        NotifyGibYazimKapisi();
    }

    partial void OnBelgeYokChanged(bool value)
    {
        NotifyGovde();
        OnPropertyChanged(nameof(BelgeAraclariGoster));
        NotifyDurum();
    }

    partial void OnSistemeGonderildiChanged(bool value) => NotifyDurum();

    partial void OnStoksuzChanged(bool value) => NotifyDurum();

    /// <summary>
    /// Being written changes both the status badges and the GIB state.
    /// </summary>
    partial void OnMikroyaYazilmisChanged(bool value)
    {
        NotifyDurum();
        NotifyGib();
    }

    /// <summary>
    /// The dirty flag affects both approval availability and the user-change indicator.
    /// </summary>
    partial void OnKirliChanged(bool value)
    {
        OnPropertyChanged(nameof(OnaylaEtkin));
        OnPropertyChanged(nameof(KullaniciDegisikligi));
    }

    /// <summary>
    /// The due-day override feeds the displayed due date, the card, the change flags, approval
    /// availability and the GIB write gate.
    /// </summary>
    partial void OnVadeGunOverrideChanged(int? value)
    {
        OnPropertyChanged(nameof(VadeGosterim));
        OnPropertyChanged(nameof(KartVade));
        OnPropertyChanged(nameof(KullaniciDegisikligi));
        OnPropertyChanged(nameof(YazilacakDegisiklikVar));
        OnPropertyChanged(nameof(OnaylaEtkin));
        NotifyGibYazimKapisi();
    }

    partial void OnGibDurumChanged(FaturaGibDurumDto? value) => NotifyGib();

    partial void OnGibGonderiliyorChanged(bool value) => NotifyGib();

    partial void OnGibSonucMesajiChanged(string? value) => NotifyGib();

    partial void OnGibSonucUyariChanged(bool value) => NotifyGib();
}
