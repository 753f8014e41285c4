using System.Globalization;
using System.Net;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Desktop.Services;
using MineDor.Core.Bicim;
using MineDor.Core.Util;
using CommunityToolkit.Mvvm.ComponentModel;
using Refit;

namespace MineDor.Desktop.ViewModels;

public sealed partial class FiyatlandirmaViewModel : ObservableObject
{
    /// <summary>Onayla kapalıyken somut gerekçe (Onayla penceresinde gösterilir).</summary>
    public string? OnaylanamazGerekce
    {
        get
        {
            // Returns null whenever approval is possible; the checks below only explain a disabled
            // button, ordered from most to least specific.
            if (OnaylaEtkin)
            {
                return null;
            }

            if (MasrafOnayi && MikroyaYazilmis)
            {
                return "Bu masraf faturası zaten onaylandı.";
            }

            // Unpriced lines block approval only on stocked invoices; expense approval writes no
            // prices.
            if (FiyatsizSayisi > 0 && !MasrafOnayi)
            {
                return $"{FiyatsizMetni} — bu kağıt onaylanamaz.";
            }

            return Satirlar.Count == 0
                ? "Kağıtta fiyatlanacak kalem yok — bu kağıt onaylanamaz."
                : "Bu kağıt şu anda onaylanamaz.";
        }
    }

    public string OnaylaButonMetni
    {
        get
        {
            if (MasrafOnayi)
            {
                return MikroyaYazilmis ? "Onaylandı" : "Onayla";
            }

            // Once prices have been written, pressing again rewrites them rather than approving a
            // second time.
            return !MikroyaYazildi ? "Onayla" : "Yeniden Yaz";
        }
    }

    /// <summary>Onay iptal edilebilir: belge var, onaylı ve henüz resmileşmemiş.</summary>
    public bool OnayIptalEdilebilir =>
        BelgeAraclariGoster && !Kaydediliyor && MikroyaYazilmis && !SistemeGonderildi;

    public string OnayIptalIpucu =>
        "Uzun bas (ya da sağ tık): onayı iptal et (fiyatlar korunur, Mikro'ya dokunulmaz)";

    /// <summary>Onaylamadan yazma: kalem var, masraf değil ve yazılacak bir şey var.</summary>
    public bool OnaylamadanYazilabilir =>
        !Kaydediliyor &&
        Satirlar.Count > 0 &&
        !MasrafOnayi &&
        !MikroyaYazilmis &&
        (!MikroyaYazildi || YazilacakDegisiklikVar) &&
        (FiyatsizSayisi == 0 || YazilacakDegisiklikVar);

    public string OnaylamadanYazIpucu => FiyatsizSayisi > 0
        ? "Uzun bas (ya da sağ tık): girdiğiniz fiyatları onaylamadan Mikro'ya yaz (fiyatsız kalemlere dokunulmaz)"
        : "Uzun bas (ya da sağ tık): onaylamadan Mikro'ya yaz (kağıt “Bekleyen”de kalır)";

    /// <summary>Onayla düğmesinin ipucu satırı.</summary>
    public string OnaylaAciklama
    {
        get
        {
            if (MasrafOnayi)
            {
                return MikroyaYazilmis
                    ? "Bu masraf faturası zaten onaylandı  ·  " + OnayIptalIpucu
                    : "Faturayı onayla — Mikro'ya hiçbir şey yazılmaz, yalnız onay kaydı düşer";
            }

            if (MikroyaYazildi)
            {
                return "Mikro'ya yeni fiyatları yaz  ·  " + OnayIptalIpucu;
            }

            // When write-without-approval is off, the long-press hint is left out so no gesture is
            // offered that cannot be used.
            if (!OnaylamadanYazilabilir)
            {
                return "Onayla ve Mikro'ya yaz";
            }

            return FiyatsizSayisi > 0
                ? FiyatsizMetni + " — onaylanamaz  ·  " + OnaylamadanYazIpucu
                : "Onayla ve Mikro'ya yaz  ·  " + OnaylamadanYazIpucu;
        }
    }

    public string DurumEtiket => Durum switch
    {
        "GONDERILDI" => "Mikro'ya yazıldı",
        "ONAYLANDI" => "Onaylı — yazım bekliyor",
        "FIYATLANDI" => "Onay bekliyor",
        _ => "Fiyat bekliyor"
    };

    /// <summary>Durum rozetinin yeşili: yazıldı ve bundan sonra elle yapılan
    /// değişiklik yok (yazılmamış değişiklik varsa nötre döner).</summary>
    public bool DurumBasarili => Durum == "GONDERILDI" && !YazilacakDegisiklikVar;

    /// <summary>
    /// Expense invoices are checked first, then official status, so an official document never
    /// shows the unwritten-change suffix.
    /// </summary>
    public string RozetEtiket => Stoksuz
        ? (MikroyaYazilmis ? "Masraf · onaylandı" : "Masraf")
        : SistemeGonderildi
            ? "Resmileşti"
            : MikroyaYazildi && YazilacakDegisiklikVar
                ? DurumEtiket + " · yazılmamış değişiklik"
                : DurumEtiket;

    public bool RozetNotr => SistemeGonderildi || (Stoksuz && !MikroyaYazilmis);

    /// <summary>Özet kartı toplamı — tablo sütunuyla aynı formül (FiyatlamaSatirGirdi.Tutar).</summary>
    public decimal AraToplam => Satirlar.Sum(s => s.Tutar);

    /// <summary>Uygulanan toplam iskonto (Σ satır iskontosu).</summary>
    public decimal IskontoToplam => Satirlar.Sum(s => s.IskontoTutar);

    public decimal IskontoluAraToplam => Satirlar.Sum(s => s.Net);
    public decimal KdvToplam => Satirlar.Sum(s => s.KdvTutar);
    public decimal GenelToplam => Satirlar.Sum(s => s.SatirToplam);
    public decimal TevkifatToplam => Satirlar.Sum(s => s.TevkifatTutar);

    /// <summary>Tevkifat varsa satırda ayrıca gösterilir (yoksa clutter yapmasın).</summary>
    public bool TevkifatGoster => TevkifatToplam > 0.005m;

    /// <summary>Tahsil edilecek tutar = Genel − tevkifat.</summary>
    public decimal OdenecekToplam => GenelToplam - TevkifatToplam;

    /// <summary>
    /// The previous balance counts as zero when there is no document, so the next balance equals
    /// the amount payable.
    /// </summary>
    public decimal SonrakiBakiye => (Kagit?.OncekiBakiye ?? 0m) + OdenecekToplam;

    /// <summary>Özet kartındaki Önceki Bakiye (Mikro onceki_bakiye).</summary>
    public decimal OncekiBakiye => Kagit?.OncekiBakiye ?? 0m;

    public string AraToplamText => Tl(AraToplam);
    public string IskontoToplamText => "- " + Tl(IskontoToplam);
    public string IskontoluAraToplamText => Tl(IskontoluAraToplam);
    public string KdvToplamText => Tl(KdvToplam);
    public string GenelToplamText => Tl(GenelToplam);
    public string TevkifatToplamText => "- " + Tl(TevkifatToplam);
    public string OdenecekToplamText => Tl(OdenecekToplam);

    /// <summary>Kağıdın Mikro'daki özgün genel toplamı (Σ satırların özgün toplamı).</summary>
    public decimal OrjGenelToplam => Satirlar.Sum(s => s.OrjSatirToplam);

    public string OrjGenelToplamText => Tl(OrjGenelToplam);

    /// <summary>Özgün toplam yalnız kuruşa yuvarlanmış hâli yeni toplamdan farklıysa gösterilir.</summary>
    public bool OrjGenelToplamGoster =>
        TeklifOlusturViewModel.Para2(OrjGenelToplam) != TeklifOlusturViewModel.Para2(GenelToplam);

    /// <summary>Yeni toplamla özgün toplam arasındaki fark, işaretli.</summary>
    public string YekunFarkText
    {
        get
        {
            var fark = GenelToplam - OrjGenelToplam;
            // Zero shows as "+₺0,00"; the sign is put on separately so Tl always gets a
            // non-negative value.
            return (fark >= 0m ? "+" : "-") + Tl(Math.Abs(fark));
        }
    }

    /// <summary>Önceki bakiye satırı: Borç/Alacak + tutar. Binlik `1.234,56`.</summary>
    public string OncekiBakiyeText => Tl(OncekiBakiye);

    /// <summary>Sonraki bakiye satırı: Borç/Alacak + tutar.</summary>
    public string SonrakiBakiyeText => Tl(SonrakiBakiye);

    /// <summary>
    /// The dead band of ±0.005 gives an empty label for balances that round to zero, instead of
    /// Debit or Credit.
    /// </summary>
    private static string BakiyeDurum(decimal v) => v > 0.005m ? "Borç" : v < -0.005m ? "Alacak" : string.Empty;
    public string OncekiBakiyeDurum => BakiyeDurum(OncekiBakiye);
    public string SonrakiBakiyeDurum => BakiyeDurum(SonrakiBakiye);

    /// <summary>Tabandan (P0 × qty − iskonto) farklanan kalem sayısı.</summary>
    public int DegisenSatirSayisi => Satirlar.Count(s => s.DegisiklikGoster);
    public bool DegisiklikVar => DegisenSatirSayisi > 0;
    /// <summary>Değişiklikler başlığı; değişen kalem varsa sayısıyla.</summary>
    public string DegisiklikBasligi => DegisiklikVar ? $"DEĞİŞİKLİKLER ({DegisenSatirSayisi})" : "DEĞİŞİKLİKLER";
    public bool DegisiklikYokGoster => KagitVar && !DegisiklikVar;

    /// <summary>Fiyatlandırma kartı ızgarasında “Düzenleyenler”: yalnız kişi satırları.</summary>
    public IReadOnlyList<string> DuzenleyenSatirlari
    {
        get
        {
            var baslik = Baslik;
            if (baslik is null)
            {
                return Array.Empty<string>();
            }

            var liste = new List<string>(3);
            Ekle("Fiyatlayan", baslik.FiyatlayanAdi, baslik.FiyatT);
            // A revoked approval stamp is hidden even though the header still holds approver data.
            if (!_onayDamgasiIptalEdildi)
            {
                Ekle("Onaylayan", baslik.OnaylayanAdi, baslik.OnayT);
            }

            Ekle("Mikro'ya yazan", baslik.GonderenAdi, baslik.GonderimT);
            // The accounting-side editor is shown only when no pricer, approver or writer is
            // recorded.
            if (liste.Count == 0)
            {
                Ekle("Mikro'da düzenleyen", baslik.MikroDuzenleyen, null);
            }

            return liste;

            void Ekle(string etiket, string? ad, string? zaman)
            {
                var adTrim = ad?.Trim();
                if (string.IsNullOrWhiteSpace(adTrim))
                {
                    return;
                }

                // A blank time gives the name without a trailing separator.
                var zamanTrim = string.IsNullOrWhiteSpace(zaman) ? null : zaman.Trim();
                liste.Add(zamanTrim is null
                    ? $"{etiket}: {adTrim}"
                    : $"{etiket}: {adTrim} · {zamanTrim}");
            }
        }
    }

    public bool DuzenleyenVar => DuzenleyenSatirlari.Count > 0;

    /// <summary>Elle düzenlenen kalem sayısı (panelde ayrı sayaçla gösterilir).</summary>
    public int ElleDegisenSayisi => Satirlar.Count(s => s.TabandanFarkli && s.Otomatik is null);

    /// <summary>Otomatik düzenlenen kalem sayacı (Mikro'ya da gidecek değerler; lavabo/bağlantı/marka).</summary>
    public int OtomatikDegisenSayisi => Satirlar.Count(s => s.Degismis && s.OtomatikDegisti);

    /// <summary>Lavabo kuralından otomatik değişen kalem sayısı.</summary>
    public int LavaboOtomatikSayisi => Satirlar.Count(s => s.Degismis && s.Otomatik == FiyatlamaOtomatikKaynak.Lavabo);

    /// <summary>Bağlantı şartından otomatik değişen kalem sayısı.</summary>
    public int BaglantiOtomatikSayisi => Satirlar.Count(s => s.Degismis && s.Otomatik == FiyatlamaOtomatikKaynak.Baglanti);

    /// <summary>Marka hizalamasından otomatik değişen kalem sayısı (iskonto ve/veya liste fiyatı).</summary>
    public int MarkaIskontoSayisi => Satirlar.Count(s => s.Degismis && s.Otomatik == FiyatlamaOtomatikKaynak.MarkaIskonto);

    /// <summary>Markada liste fiyatına da dokunulmuş kalemler (iskonto + P0 hizalaması).</summary>
    public int MarkaListeSayisi => Satirlar.Count(s =>
        s.Degismis && s.Otomatik == FiyatlamaOtomatikKaynak.MarkaIskonto && s.FiyatDegismis);

    public bool LavaboUyariGoster => LavaboOtomatikSayisi > 0;
    public bool BaglantiUyariGoster => BaglantiOtomatikSayisi > 0;
    public bool MarkaIskontoUyariGoster => MarkaIskontoSayisi > 0;

    private string OtomatikDurumEki(FiyatlamaOtomatikKaynak kaynak)
    {
        // Counts lines of this source that still differ from base, meaning the value has not been
        // written yet.
        var yazilmamis = Satirlar.Count(s => s.TabandanFarkli && s.Otomatik == kaynak);
        return yazilmamis > 0
            ? $" {yazilmamis} kalem Mikro'ya YAZILMADI."
            : " Değerler Mikro'dakiyle aynı.";
    }

    public string LavaboUyariMetni =>
        $"{LavaboOtomatikSayisi} kalemin fiyatı otomatik değiştirildi (dolap setine dahil lavabo)." +
        OtomatikDurumEki(FiyatlamaOtomatikKaynak.Lavabo);

    public string BaglantiUyariMetni =>
        $"{BaglantiOtomatikSayisi} teklifsiz kalem bağlantı şartına göre fiyatlandı." +
        OtomatikDurumEki(FiyatlamaOtomatikKaynak.Baglanti);

    public string MarkaIskontoUyariMetni =>
        (MarkaListeSayisi > 0
            ? $"{MarkaIskontoSayisi} teklifsiz kalem, aynı markanın teklifli kalemlerine hizalandı (iskonto + fiyat listesi)."
            : $"{MarkaIskontoSayisi} teklifsiz kalemin iskontosu, aynı markanın teklifli kalemlerine eşitlendi.") +
        OtomatikDurumEki(FiyatlamaOtomatikKaynak.MarkaIskonto);

    public bool KullaniciDegisikligi =>
        Kirli && (ElleDegisenSayisi > 0 || Satirlar.Any(s => s.TeklifBaglamaBekliyor)
                                          || (VadeGunOverride != Kagit?.VadeOverrideGun));

    /// <summary>
    /// Binlik ayırıcı: nokta, ondalık: virgül; ₺ önekiyle iki basamak.
    /// Fiyat metinleri buradan geçer.
    /// </summary>
    public static string Tl(decimal v) => "₺" + v.ToString("N2", Tr);

    public string KalemSayisiText => $"Kalemler ({Satirlar.Count})";
    public bool KagitVar => Kagit is not null;

    /// <summary>
    /// An empty display title falls back to the account code.
    /// </summary>
    public string KartUnvan => (Baslik?.GosterimUnvan is { Length: > 0 } u ? u : CariKod) ?? string.Empty;

    /// <summary>Başlık bir GR (sorumluluk merkezi) hareketi mi.</summary>
    public bool GrRozetiVar => Baslik?.GrMu == true;

    public string KartUnvanIpucu => Baslik?.GrMu == true
        ? "GR hareketleri (sorumluluk merkezi ekstresi)"
        : "Cari hareketleri (ekstre)";

    public string KartSeriSira => Baslik?.SeriSira ?? string.Empty;

    public bool KagitCizildi
    {
        get => _kagitCizildi;
        private set
        {
            if (_kagitCizildi == value) return;
            _kagitCizildi = value;
            NotifyGovde();
        }
    }

    /// <summary>
    /// While reloading, the last drawn document stays visible instead of flashing the loading
    /// state.
    /// </summary>
    public bool IcerikGoster => !BelgeYok && (!Yukleniyor || KagitCizildi);

    /// <summary>Belge bulunamadı mesajı yalnız yükleme bitince gösterilir.</summary>
    public bool BelgeYokGoster => !Yukleniyor && BelgeYok;

    public bool IlkYuklemeGoster => Yukleniyor && !KagitCizildi;

    /// <summary>Belge araçları yalnız belge varken gösterilir.</summary>
    public bool BelgeAraclariGoster => !BelgeYok;

    /// <summary>Bu belgenin gezinme sırasındaki yeri; sırada yoksa negatif.</summary>
    private int GezinmeYeri => _gezinme.Yeri(_seri, _sira, _cari, _tarih);

    /// <summary>Birden çok komşu kağıt varken gezinti düğmeleri göz önünde.</summary>
    public bool GezinmeGoster => _gezinme.Sira.Count > 1 && GezinmeYeri >= 0;

    public MineDor.Desktop.Models.FiyatlamaDetayArg? OncekiKagit
    {
        // Position 0 has no previous item, and a negative position means the document is not in
        // the list.
        get { var y = GezinmeYeri; return y <= 0 ? null : _gezinme.Sira[y - 1]; }
    }

    public MineDor.Desktop.Models.FiyatlamaDetayArg? SonrakiKagit
    {
        // The last position or one outside the list gives null, so the Next button turns off.
        get { var y = GezinmeYeri; return y < 0 || y >= _gezinme.Sira.Count - 1 ? null : _gezinme.Sira[y + 1]; }
    }

    public bool OncekiVar => OncekiKagit is not null;
    public bool SonrakiVar => SonrakiKagit is not null;

    /// <summary>`3 / 19`; çetelede yoksa boş (düğme zaten kapalı).</summary>
    public string GezinmeKonum
    {
        get
        {
            var y = GezinmeYeri;
            return y < 0 ? string.Empty : $"{y + 1} / {_gezinme.Sira.Count}";
        }
    }

    /// <summary>
    /// Vade metni: elle düzeltilen vade gün sayısıyla; yoksa kağıdın varsayılan
    /// vadesi, o da yoksa kağıdın vade metni.
    /// </summary>
    public string? VadeGosterim
    {
        get
        {
            // Elle düzeltilen vade kısa etiket.
            if (VadeGunOverride is { } g)
            {
                // A zero or negative override shows as cash payment.
                return g > 0 ? $"{g} GÜN VADE" : "PEŞİN";
            }

            if (!string.IsNullOrWhiteSpace(Kagit?.VadeVarsayilan))
            {
                return Kagit!.VadeVarsayilan!;
            }

            return Kagit?.Vade;
        }
    }

    /// <summary>«Vade: peşin» vb. kart satırı; vade yoksa tire.</summary>
    public string KartVade =>
        "Vade: " + (string.IsNullOrWhiteSpace(VadeGosterim) ? "—" : VadeEtiketi.Deger(VadeGosterim));

    public string KartPlasiyer =>
        Baslik?.Plasiyer?.Trim() is { Length: > 0 } p ? p : string.Empty;

    /// <summary>Kağıtta taşınan kaynak irsaliyeler (seri-sıra, tarih).</summary>
    public string KaynakIrsaliyeText
    {
        get
        {
            var liste = Kagit?.Irsaliyeler;
            if (liste is null || liste.Count <= 0)
            {
                return string.Empty;
            }

            return "İrsaliye: " + string.Join("   ", liste.Select(i =>
            {
                // The series prefix and dash are left out when the series is blank; for example, A
                // with 12 gives "A-12", and a blank series gives "12".
                var no = $"{(string.IsNullOrWhiteSpace(i.Seri) ? string.Empty : i.Seri!.Trim() + "-")}{i.Sira}";
                var t = BelgeTarihiTr(i.Tarih);
                return t.Length == 0 ? no : no + ", " + t;
            }));
        }
    }

    private static string BelgeTarihiTr(string? iso)
        => string.IsNullOrWhiteSpace(iso) ||
           !DateTime.TryParse(iso, CultureInfo.InvariantCulture,
               System.Globalization.DateTimeStyles.None, out var d)
            ? string.Empty
            : d.ToString("dd.MM.yyyy", Tr);

    /// <summary>Cari satırındaki not — gider/dağıtım gerekçesi (yana kaydırmadan okunur).</summary>
    public bool CariNotVar => !string.IsNullOrWhiteSpace(CariNot);
    public string? EvrakAciklama => Kagit?.EvrakAciklama;
    public bool EvrakAciklamaGoster => !string.IsNullOrWhiteSpace(EvrakAciklama);

    // ---- İade edilen fatura -------------------------------------------------

    /// <summary>İade faturası mı.</summary>
    public bool IadeFaturasi => Kagit?.Iade == true;

    /// <summary>İade faturasının «Bu Faturayla İade Edilen Fatura» referans metni.</summary>
    public string IadeReferansText => Kagit?.IadeReferansText ?? string.Empty;

    /// <summary>
    /// Referans yalnız iade faturasında, belge varken ve belge resmileşmemişken düzenlenebilir.
    /// </summary>
    public bool IadeReferansDuzenlenebilir => IadeFaturasi && !BelgeYok && !SistemeGonderildi;

    /// <summary>İade referansı eksik (no ya da tarih girilmedi).</summary>
    public bool IadeReferansEksik => Kagit?.IadeReferansEksik == true;

    /// <summary>Düzenlenemeyen belgede referans varsa düz yazıyla gösterilir.</summary>
    public bool IadeReferansSalt =>
        !IadeReferansDuzenlenebilir && !string.IsNullOrEmpty(IadeReferansText);

    public string IadeReferansMetni =>
        IadeReferansEksik
            ? (string.IsNullOrWhiteSpace(Kagit?.IadeFaturaNo)
                ? "İade edilen fatura girilmedi — girmek için tıklayın"
                : IadeReferansText + " — tarihi girilmedi, girmek için tıklayın")
            : IadeReferansText;

    /// <summary>Kayıtlı iade edilen fatura no — kayıt formu açılırken buradan dolar.</summary>
    public string? IadeReferansNo => Kagit?.IadeFaturaNo?.Trim() is { Length: > 0 } n ? n : null;

    /// <summary>
    /// A missing or unparseable stored date gives null.
    /// </summary>
    public DateOnly? IadeReferansTarihi => IadeReferansGirdisi.IsoGun(Kagit?.IadeFaturaTarihi);

    /// <summary>Dönüşümde tarih alanının önerisi — belge tarihi.</summary>
    public DateOnly? IadeBelgeTarihi => IadeReferansGirdisi.IsoGun(_tarih);

    /// <summary>
    /// «Fatura seç» penceresinin aday listesi. Referans düzenlenemiyorsa istek atılmaz;
    /// iptal yukarı çıkar, zaman aşımı ve eski sunucu (boş gövdeli 404) açık mesajla döner.
    /// </summary>
    public async Task<IadeAdayListesi> IadeFaturaAdaylariAsync(string? ara, CancellationToken ct = default)
    {
        // Checked before any request, so non-return, missing or resolved documents never reach the
        // server.
        if (!IadeReferansDuzenlenebilir)
        {
            return new IadeAdayListesi(false, "Bu faturanın iade edilen fatura bilgisi değiştirilemez.", null);
        }

        try
        {
            var yanit = await _api.GetFiyatlandirmaIadeFaturaAdaylariAsync(
                _seri, _sira, _cari, _tarih,
                string.IsNullOrWhiteSpace(ara) ? null : ara.Trim(), ct);
            return new IadeAdayListesi(true, null, yanit);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // Arama kutusu yeniden tuşlandı — bayat sorgu iptal edilir, yutulmaz.
            throw new OperationCanceledException(ct);
        }
        catch (Exception dusme) when (ApiHata.IptalZinciri(dusme))
        {
            return new IadeAdayListesi(false,
                "Fatura listesi zamanında gelmedi. Yeniden deneyin ya da numarayı elle yazın.", null);
        }
        catch (Exception dusme)
        {
            // Only a 404 with an empty body counts as the endpoint being absent on the server; a
            // 404 that carries content goes through HataBildir like any other error.
            var eklenmemis = dusme is ApiException { StatusCode: HttpStatusCode.NotFound } yanitHatasi
                             && string.IsNullOrWhiteSpace(yanitHatasi.Content);
            return new IadeAdayListesi(false, eklenmemis
                ? "Fatura listesi bu sunucuda henüz yok (HTTP 404) — sunucu güncellenmeli. Numarayı elle yazabilirsiniz."
                : HataBildir.Mesaj(dusme), null);
        }
    }

    /// <summary>
    /// «Teklifle yaz» listesi. <see cref="IadeFaturaAdaylariAsync"/> ile aynı kalıp:
    /// iptal yukarı çıkar, zaman aşımı ve eski sunucu (boş gövdeli 404) açık mesajla döner,
    /// diğer hatalar <see cref="HataBildir"/> ile.
    /// </summary>
    public async Task<TeklifAdayListesi> TeklifAdaylariAsync(FiyatlamaSatirGirdi satir, CancellationToken ct = default)
    {
        // A line that cannot be linked gets a message without a server call; TeklifBaglanabilir
        // carries the locked and already-quoted cases.
        if (!satir.TeklifBaglanabilir)
        {
            return new TeklifAdayListesi(false,
                "Bu kalem teklife bağlanamaz (kağıt kilitli ya da kalemin zaten teklifi var).", null);
        }

        try
        {
            var yanit = await _api.GetFiyatlandirmaTeklifAdaylariAsync(_seri, _sira, _cari, _tarih,
                satir.SthGuid, ct);
            return new TeklifAdayListesi(true, null, yanit);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // Rethrowing as OperationCanceledException makes every failure after cancellation,
            // Refit errors included, read as a cancel, so callers can tell a stale query apart
            // from a real error.
            throw new OperationCanceledException(ct);
        }
        catch (Exception dusme) when (ApiHata.IptalZinciri(dusme))
        {
            return new TeklifAdayListesi(false, "Teklif listesi zamanında gelmedi. Yeniden deneyin.", null);
        }
        catch (Exception dusme)
        {
            var eklenmemis = dusme is ApiException { StatusCode: HttpStatusCode.NotFound } yanitHatasi
                             && string.IsNullOrWhiteSpace(yanitHatasi.Content);
            return new TeklifAdayListesi(false, eklenmemis
                ? "Teklife bağlama bu sunucuda henüz yok (HTTP 404) — sunucu güncellenmeli."
                : HataBildir.Mesaj(dusme), null);
        }
    }
}
