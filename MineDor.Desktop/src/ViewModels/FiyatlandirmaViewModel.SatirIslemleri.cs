/*
 * Holds the row-level and bulk pricing actions of the fiyatlandırma sheet, vade day handling,
 * open-row toggling and an in-page undo stack. Every mutating action first checks Duzenlenebilir.
 * Most then record an undo step holding snapshots of the rows about to change, apply the change
 * through the row object, and call OzetiYenile to refresh totals. An undo step also stores
 * VadeGunOverride, so undoing restores both row values and the vade override. A pending cell-edit
 * snapshot becomes a step when another edit starts, when the edit is committed, or when undo runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Fiyatlama;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Fiyatlandırma kâğıdı sayfasının buyruk ve hesap mantığı: birim fiyat + iskontolar + KDV.
/// Uygulama iki yolla olur: satır başına (önceki fiyat / liste fiyatı / KDV ayır) ve topluca
/// (aynı markanın kalemleri için iskonto).
/// </summary>
public sealed partial class FiyatlandirmaViewModel : ObservableObject
{
    // --- Satır işlemleri --------------------------------------------------------------

    public void OncekiFiyatUygula(FiyatlamaSatirGirdi satir, OncekiFiyatDto o)
    {
        // Outside edit mode the action only shows AksiyonYokMetni and changes nothing.
        if (!Duzenlenebilir) { BilgiMesaji = AksiyonYokMetni; return; }
        // The snapshot must be taken before the row changes, or undo would restore the new values.
        GeriAlimNoktasiKaydet("önceki fiyat", [satir]);
        satir.OncekiFiyatUygula(o.BirimFiyat, o.IskontoYuzde, o.IskontoOranlari);
        BilgiMesaji = "Önceki fiyat uygulandı.";
        OzetiYenile();
        // Marking runs last; it also collapses any open row, so the previous-price panel the user
        // picked from closes.
        UygulandiIsaretle(satir);
    }

    /// Uygulanan satırı işaretle — bu rozet tek satırı söyler.
    private void UygulandiIsaretle(FiyatlamaSatirGirdi satir)
    {
        // Only one row carries the badge: the row whose SthGuid matches.
        SatirlariKapat();
        foreach (var s in Satirlar)
            s.UygulandiRozeti = s.SthGuid == satir.SthGuid;
        // Cancelling the earlier timer keeps an older delay from clearing the badge just set on
        // this row. The token is copied into ct so each lambda waits on its own source.
        _rozetCts?.Cancel();
        _rozetCts = new CancellationTokenSource();
        var ct = _rozetCts.Token;
        // Fire-and-forget: after 1600 ms every badge is cleared, unless a newer call cancelled
        // this token first.
        _ = ((Func<Task>)(async () =>
        {
            try { await Task.Delay(1600, ct); } catch (TaskCanceledException) { return; }
            foreach (var s in Satirlar) s.UygulandiRozeti = false;
        }))();
    }

    /// <summary>
    /// Unlike OncekiFiyatUygula, no info message is set and no badge is shown.
    /// </summary>
    public void ListeFiyatUygula(FiyatlamaSatirGirdi satir, StokFiyatListe liste)
    {
        if (!Duzenlenebilir) { BilgiMesaji = AksiyonYokMetni; return; }
        GeriAlimNoktasiKaydet("liste fiyatı", [satir]);
        satir.ListeFiyatUygula(liste);
        OzetiYenile();
    }

    /// <summary>
    /// The row's KdvDahilYap does the actual split; the view model only adds the undo step and the
    /// summary refresh.
    /// </summary>
    public void KdvAyir(FiyatlamaSatirGirdi satir)
    {
        if (!Duzenlenebilir) { BilgiMesaji = AksiyonYokMetni; return; }
        GeriAlimNoktasiKaydet("KDV ayır", [satir]);
        satir.KdvDahilYap();
        OzetiYenile();
    }

    public void SatirToplamiUygula(FiyatlamaSatirGirdi satir, string metin)
    {
        if (!Duzenlenebilir) { BilgiMesaji = AksiyonYokMetni; return; }
        // Text that TutarGirdi cannot parse is ignored silently.
        if (TutarGirdi.Ayristir(metin) is not { } tutar) return;
        // The compare uses the total rounded to two decimals. Re-entering the displayed value
        // (e.g. 1250.00 shown for 1249.996) changes nothing.
        if (tutar == TeklifOlusturViewModel.Para2(satir.SatirToplam)) return;
        // The row solves the unit price back from the total. It returns false when that is
        // impossible, per the message below.
        if (!satir.SatirToplamiUygula(tutar))
        {
            BilgiMesaji = "Bu satırda tutardan fiyat çözülemiyor (miktar 0 veya iskonto %100).";
            return;
        }
        OzetiYenile();
    }

    public void OncekiFiyatNoktasi(FiyatlamaSatirGirdi satir)
    {
        // Rows without previous prices never open here. Otherwise the row toggles like a normal
        // open/close.
        if (satir.OncekiFiyatListe.Count == 0) return;
        SatirAcKapat(satir);
    }

    // --- Vade -------------------------------------------------------------------------

    /// Vade metninin başındaki gün sayısı; "PEŞİN" = 0, okunamazsa ya da 0–180 dışındaysa null.
    public static int? VadeMetninGun(string? vade)
    {
        // Examples: "30 GÜN" → 30, "peşin" → 0, "GÜN 30" → null (no leading digits), "200" → null
        // (over 180), "" or null → null.
        var metin = vade?.Trim() ?? string.Empty;
        if (metin.Length == 0) return null;
        if (metin.StartsWith("PEŞİN", StringComparison.OrdinalIgnoreCase)
            || metin.StartsWith("PESIN", StringComparison.OrdinalIgnoreCase))
            return 0;
        // Only the leading digit run counts, so "45/60" yields 45.
        var rakamlar = new string(metin.TakeWhile(char.IsDigit).ToArray());
        if (rakamlar.Length == 0) return null;
        // TryParse also fails on digit runs too long for int, which gives null instead of
        // throwing.
        if (!int.TryParse(rakamlar, NumberStyles.Integer, CultureInfo.InvariantCulture, out var gun) || gun < 0 || gun > 180)
            return null;
        return gun;
    }

    /// <summary>
    /// A user override takes priority over the day count read from the sheet's vade text.
    /// </summary>
    public int? VadeDialogBaslangic() => VadeGunOverride ?? VadeMetninGun(Kagit?.Vade);

    public void VadeGunAyarla(int? gun)
    {
        if (!Duzenlenebilir) return;
        // Out-of-range input is clamped (200 → 180, -5 → 0); null clears the override.
        int? yeni = gun is { } g ? Math.Clamp(g, 0, 180) : null;
        if (yeni == VadeGunOverride) return;
        // Only the first row is snapshotted, because the step itself stores the old
        // VadeGunOverride. On a sheet with no rows the empty list records no step.
        GeriAlimNoktasiKaydet("vade", Satirlar.Take(1));
        VadeGunOverride = yeni;
        // Marks unsaved changes.
        Kirli = true;
    }

    // --- Açık satır -------------------------------------------------------------------

    public void SatirAcKapat(FiyatlamaSatirGirdi satir)
    {
        // Clicking the open row closes it; clicking another opens that one. At most one row is
        // open.
        AcikSatirGuid = AcikSatirGuid == satir.SthGuid ? null : satir.SthGuid;
        foreach (var s in Satirlar)
            s.Acik = s.SthGuid == AcikSatirGuid;
        if (AcikSatirGuid != null)
        {
            // Price lists and previous prices are loaded only when a row opens. These calls are
            // not awaited.
            FiyatListeleriYukleAsync(satir.StokKod);
            OncekiFiyatYukleAsync(satir.StokKod);
        }
    }

    public void SatirlariKapat()
    {
        AcikSatirGuid = null;
        foreach (var s in Satirlar)
            s.Acik = false;
    }

    // --- Toplu iskonto ----------------------------------------------------------------

    public IReadOnlyList<FiyatlamaIskontoGrubu> TopluIskontoGruplari =>
        !Duzenlenebilir
            ? Array.Empty<FiyatlamaIskontoGrubu>()
            : FiyatlamaKurallari.TopluIskontoGruplari(TopluKapsamdakiKalemler().Select(s => s.StokIsim));

    /// <summary>
    /// Excludes rows priced per ağız and lavabo rows protected by a dolap set. Protected rows are
    /// matched by their index in Satirlar.
    /// </summary>
    private IEnumerable<FiyatlamaSatirGirdi> TopluKapsamdakiKalemler()
    {
        var korunan = FiyatlamaKurallari.KorunanLavaboIndeksleri(Satirlar);
        return Satirlar.Where((s, i) => !s.AgizBasiFiyatli && !korunan.Contains(i));
    }

    public int TopluIskontoHaricSayisi => !Duzenlenebilir ? 0 : Satirlar.Count(s => s.AgizBasiFiyatli);

    public int TopluIskontoSetLavaboSayisi => !Duzenlenebilir ? 0 : FiyatlamaKurallari.KorunanLavaboIndeksleri(Satirlar).Count;

    public bool TopluIskontoVar => TopluIskontoGruplari.Count > 0;

    /// <summary>
    /// Hint priority: groups exist, then both exclusion kinds, then set lavabos only, then no
    /// exclusions (too few same-brand items), then ağız-priced only.
    /// </summary>
    public string TopluIskontoIpucu
    {
        get
        {
            if (TopluIskontoVar) return "Aynı markanın tüm kalemlerine tek seferde iskonto yaz";
            var agizBasi = TopluIskontoHaricSayisi > 0;
            var setLavabo = TopluIskontoSetLavaboSayisi > 0;
            if (agizBasi && setLavabo)
                return "Kalan kalemler ağız başı fiyatlı ya da dolap setine dahil lavabo — toplu iskonto onlara yazmaz";
            if (setLavabo)
                return "Kalan kalemler dolap setine dahil lavabo — toplu iskonto onlara yazmaz";
            if (!agizBasi)
                return "Toplu iskonto için aynı markadan en az 2 kalem gerekli";
            return "Kalan kalemler ağız başı fiyatlı — toplu iskonto onlara yazmaz";
        }
    }

    public TopluIskontoListe.Plan TopluIskonto(TopluIskontoListe.Karar karar)
    {
        // A snapshot list keeps row indices aligned with plan.Satirlar while looping.
        var satirlar = Satirlar.ToList();
        // Outside edit mode, every row gets Atla and all counts are zero, so callers can read the
        // plan without a special case.
        if (!Duzenlenebilir)
            return new TopluIskontoListe.Plan(
                satirlar.Select(_ => new TopluIskontoListe.SatirPlani(TopluIskontoListe.Eylem.Atla, null)).ToList(),
                0, 0, 0, null, 0);
        var plan = TopluIskontoListe.PlanKur(TopluListeSatirlari(satirlar), karar);
        // plan.Satirlar is positional: entry i describes satirlar[i].
        var yazilacak = satirlar.Where((_, i) => plan.Satirlar[i].Eylem == TopluIskontoListe.Eylem.Yazilir).ToList();
        // When nothing is written, no undo step is recorded and the summary is not refreshed.
        if (yazilacak.Count == 0) return plan;
        GeriAlimNoktasiKaydet("toplu iskonto", yazilacak);
        _baglantiOtomatikBekleyen.Clear();
        for (var i = 0; i < satirlar.Count; i++)
        {
            var satirPlani = plan.Satirlar[i];
            if (satirPlani.Eylem != TopluIskontoListe.Eylem.Yazilir) continue;
            (decimal, decimal, decimal)? oranlar = karar.IskontoYazilir
                ? (karar.Isk1 ?? 0m, karar.Isk2, karar.Isk3)
                : null;
            // If the decision does not write iskonto, oranlar is null and only the planned gross
            // price is written. A missing Isk1 becomes 0.
            satirlar[i].TopluIskontoYaz(satirPlani.BrutFiyat, oranlar);
        }
        OzetiYenile();
        return plan;
    }

    public TopluIskontoListe.Durum TopluListeDurumu(IReadOnlyList<string> onEkler) =>
        TopluIskontoListe.DurumHesapla(TopluListeSatirlari(Satirlar), onEkler);

    private List<TopluIskontoListe.Satir> TopluListeSatirlari(IList<FiyatlamaSatirGirdi> satirlar)
    {
        var korunan = FiyatlamaKurallari.KorunanLavaboIndeksleri(satirlar);
        return satirlar.Select((s, i) => TopluListeSatiri(s, korunan.Contains(i))).ToList();
    }

    private TopluIskontoListe.Satir TopluListeSatiri(FiyatlamaSatirGirdi s, bool setLavabosu)
    {
        // Three cases: a stock without price lists gets an empty array; a listed stock whose lists
        // are loaded gets them; a listed stock not yet loaded gets null, which
        // EksikFiyatListeleriniIste can fill.
        IReadOnlyList<StokFiyatListe>? listeler = _listeliStoklar.Contains(s.StokKod)
            ? (_fiyatListeleri.TryGetValue(s.StokKod, out var yuklu) ? yuklu : null)
            : Array.Empty<StokFiyatListe>();
        return new TopluIskontoListe.Satir(s.StokIsim, s.AgizBasiFiyatli, s.BirimFiyat, listeler, setLavabosu);
    }

    public void EksikFiyatListeleriniIste()
    {
        foreach (var stokKod in _listeliStoklar)
        {
            // Stocks already loaded or already loading are skipped, so no duplicate requests
            // start.
            if (!_fiyatListeleri.ContainsKey(stokKod) && !_fiyatListeYukleniyor.Contains(stokKod))
                FiyatListeleriYukleAsync(stokKod);
        }
    }

    public bool FiyatListesiYukleniyor => _fiyatListeYukleniyor.Count > 0;

    // --- Kollektör ağız fiyatı --------------------------------------------------------

    public IReadOnlyList<KollektorSatiri> KollektorSatirlari =>
        !Duzenlenebilir
            ? Array.Empty<KollektorSatiri>()
            : Satirlar.Where(s => KollektorAgiz.KalemMi(s.StokIsim))
                .Select(s => new KollektorSatiri(s.SthGuid, s.StokKod, s.StokIsim, KollektorAgiz.AgizSayisi(s.StokIsim), s.KdvOrani))
                .ToList();

    /// <summary>
    /// Kollektör rows whose ağız count is null or 0 do not count.
    /// </summary>
    public bool KollektorVar => KollektorSatirlari.Any(k => k.AgizSayisi is > 0);

    public string KollektorIpucu => !KollektorVar
        ? "Bu kağıtta ağız sayısı adından okunabilen kollektör kalemi yok"
        : "Kollektörlere ağız başı fiyat yaz (birim fiyat = ağız sayısı × tutar)";

    public int KollektorAgizFiyat(KollektorFiyatKarari karar)
    {
        if (!Duzenlenebilir) { BilgiMesaji = AksiyonYokMetni; return 0; }
        // A zero or negative per-ağız price returns 0 and leaves every row unchanged.
        if (karar.AgizBasiFiyat <= 0m) return 0;
        // Targets are kollektör rows whose name yields a positive ağız count. Other rows are
        // untouched.
        var hedefler = Satirlar
            .Select(s => (Satir: s, Agiz: KollektorAgiz.KalemMi(s.StokIsim) ? KollektorAgiz.AgizSayisi(s.StokIsim) : null))
            .Where(x => x.Agiz is > 0)
            .ToList();
        if (hedefler.Count == 0) return 0;
        GeriAlimNoktasiKaydet("kollektör ağız fiyatı", hedefler.Select(x => x.Satir));
        _baglantiOtomatikBekleyen.Clear();
        foreach (var (satir, agiz) in hedefler)
            satir.KollektorFiyatUygula(KollektorAgiz.BirimFiyat(karar, agiz!.Value, satir.KdvOrani), karar.KdvDahil);
        OzetiYenile();
        return hedefler.Count;
    }

    // --- Maliyet üstü fiyat -----------------------------------------------------------

    public IReadOnlyList<MaliyetUstuSatiri> MaliyetUstuSatirlari =>
        !Duzenlenebilir
            ? Array.Empty<MaliyetUstuSatiri>()
            : Satirlar.Where(s => s.BirimFiyat <= 0m)
                .Select(s => new MaliyetUstuSatiri(s.StokKod, s.StokIsim, s.BirimMaliyet))
                .ToList();

    /// <summary>
    /// Rows with an empty price but unknown cost stay listed, yet they do not enable the action.
    /// </summary>
    public bool MaliyetUstuVar => MaliyetUstuSatirlari.Any(s => s.MaliyetBilinir);

    public string MaliyetUstuIpucu
    {
        get
        {
            if (MaliyetUstuVar) return "Fiyatı boş kalemlere maliyetinin üstüne yüzde ekleyerek fiyat yaz";
            return MaliyetUstuSatirlari.Count <= 0
                ? "Fiyatı boş kalem yok"
                : "Fiyatı boş kalemlerin maliyeti bilinmiyor — elle fiyatla";
        }
    }

    public int MaliyetUstuUygula(decimal karYuzde)
    {
        if (!Duzenlenebilir) { BilgiMesaji = AksiyonYokMetni; return 0; }
        // Example: cost 80 with karYuzde 25 → Para2(80 × 1.25) = 100.00. Unknown or zero cost, or
        // a karYuzde at or below -100, gives no positive price, so the row is dropped.
        var hedefler = Satirlar
            .Where(s => s.BirimFiyat <= 0m)
            .Select(s => (Satir: s, Fiyat: s.BirimMaliyet is decimal maliyet && maliyet > 0m
                ? TeklifOlusturViewModel.Para2(maliyet * (1m + karYuzde / 100m))
                : (decimal?)null))
            .Where(x => x.Fiyat is > 0m)
            .ToList();
        if (hedefler.Count == 0) return 0;
        GeriAlimNoktasiKaydet("maliyet üstü fiyat", hedefler.Select(x => x.Satir));
        _baglantiOtomatikBekleyen.Clear();
        foreach (var (satir, fiyat) in hedefler)
            satir.MaliyetUstuFiyatUygula(fiyat!.Value);
        OzetiYenile();
        return hedefler.Count;
    }

    // --- Geri al ----------------------------------------------------------------------
    // Sayfa içi geri alma yığını; en fazla GeriAlimEnFazla adım tutulur.

    public bool GeriAlinabilir => Duzenlenebilir && (_geriAlim.Count > 0 || HucreDegisti());

    private void GeriAlimNoktasiKaydet(string etiket, IEnumerable<FiyatlamaSatirGirdi>? satirlar = null)
    {
        // With no row list, every row is snapshotted.
        GeriAlimAdimiEkle(etiket, (satirlar ?? Satirlar).Select(s => (s, s.AnlikAl())).ToList());
    }

    private void GeriAlimAdimiEkle(string etiket, IReadOnlyList<(FiyatlamaSatirGirdi Satir, FiyatlamaSatirGirdi.Anlik Onceki)> kayitlar)
    {
        // Any new step discards the pending cell snapshot, so a cell edit is never recorded twice.
        _hucreDuzenlemeOncesi = null;
        if (kayitlar.Count == 0) return;
        _geriAlim.Add(new FiyatlamaGeriAlimAdimi(etiket, VadeGunOverride, kayitlar));
        // Past GeriAlimEnFazla steps, the oldest step is dropped.
        if (_geriAlim.Count > GeriAlimEnFazla) _geriAlim.RemoveAt(0);
        OnPropertyChanged(nameof(GeriAlinabilir));
    }

    public void HucreDuzenlemeBasladi(FiyatlamaSatirGirdi satir)
    {
        // The previous cell edit is committed first, so its snapshot is not overwritten.
        HucreDuzenlemesiniKesinlestir();
        _hucreDuzenlemeOncesi = (satir, satir.AnlikAl());
        OnPropertyChanged(nameof(GeriAlinabilir));
    }

    /// <summary>
    /// A pending cell edit makes undo available only when the row now differs from its snapshot.
    /// </summary>
    private bool HucreDegisti() => _hucreDuzenlemeOncesi is var o && o is not null
        && !o.Value.Onceki.Equals(o.Value.Satir.AnlikAl());

    public void HucreDuzenlemesiniKesinlestir()
    {
        // An unchanged cell records nothing.
        if (_hucreDuzenlemeOncesi is not { } o || o.Onceki.Equals(o.Satir.AnlikAl())) return;
        GeriAlimAdimiEkle("elle düzenleme", [(o.Satir, o.Onceki)]);
    }

    /// <returns>Geri alındıysa true.</returns>
    public bool GeriAl()
    {
        if (!Duzenlenebilir) { BilgiMesaji = AksiyonYokMetni; return false; }
        // Committing first makes an in-progress cell edit the top step, so it is undone before
        // older steps.
        HucreDuzenlemesiniKesinlestir();
        if (_geriAlim.Count == 0) { BilgiMesaji = "Geri alınacak bir değişiklik yok."; return false; }
        var adim = _geriAlim[^1];
        _geriAlim.RemoveAt(_geriAlim.Count - 1);
        foreach (var (satir, onceki) in adim.Satirlar) satir.AnlikGeriYukle(onceki);
        // The vade override goes back to its value when the step was recorded.
        VadeGunOverride = adim.VadeGunOverride;
        // Example: "Geri alındı: toplu iskonto (3 kalem)"; single-row steps omit the count.
        BilgiMesaji = $"Geri alındı: {adim.Etiket}" + (adim.Satirlar.Count > 1 ? $" ({adim.Satirlar.Count} kalem)" : "");
        OzetiYenile();
        OnPropertyChanged(nameof(GeriAlinabilir));
        return true;
    }

    /// <summary>
    /// Drops all steps and any pending cell snapshot, and notifies the UI that undo is no longer
    /// available.
    /// </summary>
    private void GeriAlimiSifirla()
    {
        _geriAlim.Clear();
        _hucreDuzenlemeOncesi = null;
        OnPropertyChanged(nameof(GeriAlinabilir));
    }
}
