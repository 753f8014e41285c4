/*
 * Handles price transfer for the pricing grid. It checks which rows have offer candidates, with at
 * most three requests in flight, and writes pending offer links one at a time into a single status
 * message. It builds a price plan from a return invoice, summarizes it against the grid, then
 * applies it behind an undo point and refreshes totals. It can also move the document to another
 * account. The document key lives in _seri, _sira, _cari and _tarih, and async results are checked
 * against it with AyniBelge before they touch the grid.
 */
using System.Globalization;
using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels
{
    public sealed partial class FiyatlandirmaViewModel : ObservableObject
    {
        /// <summary>Seçilen adayın teklif satırı: önce GUID ile, bulunamazsa satır numarasıyla.</summary>
        private static TeklifSatirDto? TeklifSatiriBul(List<TeklifSatirDto>? satirlar, TeklifAdayiDto aday)
        {
            // A null row list is treated as empty, so the lookup then returns null.
            var liste = satirlar ?? new List<TeklifSatirDto>();
            // The GUID comparison ignores case. The first row with the candidate's SatirNo is used
            // only when no GUID matches.
            return liste.FirstOrDefault(x => string.Equals(x.Uid, aday.SipGuid, StringComparison.OrdinalIgnoreCase))
                   ?? liste.FirstOrDefault(x => x.SatirNo == aday.SatirNo);
        }

        /// <summary>
        /// Yields four rates in order, with missing rates as 0. For example, 10, null, 5, null
        /// gives 10, 0, 5, 0, so the zeros keep their positions.
        /// </summary>
        private static IEnumerable<decimal> TeklifOranlari(TeklifSatirDto t)
            => new[] { t.Iskonto1Oran, t.Iskonto2Oran, t.Iskonto3Oran, t.Iskonto4Oran }
               .Select(o => (decimal)o.GetValueOrDefault());

        private static string TeklifFiyatMetni(TeklifFiyatAktarimi.Karar k)
        {
            // The Turkish culture formats decimals with a comma, so a 2.5 rate prints as "2,5".
            var tr = CultureInfo.GetCultureInfo("tr-TR");
            string birim = Tl(k.BirimFiyat);
            if (k.Kademeler.Count == 0) return birim;
            // Appends each tier after "−%", with up to four decimals. Tiers 10 and 2.5 give the
            // unit text followed by "−%10−%2,5". With no tiers, only the unit text is returned.
            return birim + " −%" + string.Join("−%", k.Kademeler.Select(o => o.ToString("0.####", tr)));
        }

        private async Task TeklifAdaylariniTaraAsync(FiyatlamaDetayArg arg)
        {
            // Only rows flagged as linkable are queried. With none, no request is made.
            var adayAramak = Satirlar.Where(s => s.TeklifBaglanabilir).ToList();
            if (adayAramak.Count == 0) return;

            // The semaphore limits the per-row candidate requests to three at a time. The rest
            // wait in WaitAsync.
            using var kapi = new SemaphoreSlim(3);
            await Task.WhenAll(adayAramak.Select(async satir =>
            {
                // ConfigureAwait(true) resumes on the captured context, so the row flag below is
                // set there rather than on a pool thread.
                await kapi.WaitAsync().ConfigureAwait(true);
                try
                {
                    // The user may have opened another document while this task waited for a slot.
                    // In that case the request is skipped.
                    if (!AyniBelge(arg)) return;
                    var yytAdaylar = await _api.GetFiyatlandirmaTeklifAdaylariAsync(
                        _seri, _sira, _cari, _tarih, satir.SthGuid);
                    // This is checked again after the call, because a refresh or navigation may
                    // have replaced the rows or the document. A stale answer is then dropped.
                    if (!AyniBelge(arg) || !Satirlar.Contains(satir)) return;
                    satir.TeklifAdayiVar = yytAdaylar.Adaylar.Count > 0;
                }
                catch (Exception)
                {
                    // Aday kontrolü yardımcıdır; satırları veya fiyatlandırmayı etkilemesin.
                }
                finally
                {
                    // Releasing in finally frees the slot even when the request throws, so the
                    // other rows are not blocked.
                    kapi.Release();
                }
            })).ConfigureAwait(true);
        }

        /// <summary>
        /// Links are written one by one. A failing item is recorded by its stock name, and the loop
        /// continues with the next one. Returns null for an empty list; otherwise it returns a
        /// message for the status line.
        /// </summary>
        private async Task<string?> BekleyenTeklifBaglariniYazAsync(
            IReadOnlyList<(string SthGuid, string StokIsim, FiyatlamaSatirGirdi.TeklifBagi Baglanacak)> baglar)
        {
            if (baglar.Count == 0) return null;
            int basarili = 0;
            List<string> hatalar = new();
            foreach (var (sthGuid, stokIsim, baglanacak) in baglar)
            {
                try
                {
                    // Each request carries the open document's key plus the grid row GUID and the
                    // offer row GUID chosen for it.
                    await _yazmaApi.TeklifeBaglaAsync(new TeklifBaglaIstekDto
                    {
                        Seri = _seri, Sira = _sira, CariKod = _cari, Tarih = _tarih,
                        SthGuid = sthGuid, SipGuid = baglanacak.SipGuid,
                    });
                    basarili++;
                }
                catch (OperationCanceledException)
                {
                    // Sunucu yanıt gecikince istemci isteği bırakıyor — ama bağlama sunucuda
                    // işlenmiş olabilir, bu kalemin durumu bilinmiyor.
                    hatalar.Add($"{stokIsim}: sunucu zamanında yanıt vermedi, bağ kurulmuş olabilir — Teklif sütununu kontrol edin");
                }
                catch (Exception h)
                {
                    // Must follow the cancellation catch, because the more specific handler has to
                    // come first for its "may have been linked" wording to be used.
                    hatalar.Add($"{stokIsim}: {HataBildir.Mesaj(h, "BekleyenTeklifBaglariniYazAsync")}");
                }
            }
            // One success gives the singular message, and three successes give "3 kalem teklifine
            // bağlandı.".
            if (hatalar.Count == 0)
                return basarili == 1 ? "Kalem teklifine bağlandı." : $"{basarili} kalem teklifine bağlandı.";
            string basari = basarili > 0 ? $"{basarili} kalem teklifine bağlandı; " : string.Empty;
            // With 2 successes and 1 failure, the message reads "2 kalem teklifine bağlandı; 1
            // kalem teklife BAĞLANAMADI (fiyatlar yazıldı): " followed by the failure text.
            return $"{basari}{hatalar.Count} kalem teklife BAĞLANAMADI (fiyatlar yazıldı): {string.Join(" · ", hatalar)}";
        }

        public async Task<IadeFiyatPlaniSonucu> IadeFaturaFiyatPlaniAsync(IadeFaturaAdayiDto aday, CancellationToken ct = default)
        {
            // If the reference is not editable, the document is locked or the grid is empty, this
            // returns the empty result rather than a failure.
            if (!IadeReferansDuzenlenebilir
                || !Duzenlenebilir
                || Satirlar.Count == 0)
            {
                return IadeFiyatPlaniSonucu.Bos;
            }


            // Splits the candidate's document number into series and sequence. A number that
            // cannot be split is reported as a failure.
            if (MineDor.Core.Util.IadeFiyatAktarimi.EvrakCoz(aday.Evrak) is not { } evrak)
            {
                return IadeFiyatPlaniSonucu.Basarisiz("Faturanın evrak numarası çözülemedi.");
            }
            var (seri, sira) = evrak;
            try
            {

                // Reads the movement lines for the current account with that series and sequence.
                // The first non-blank GUID is used as the key for fetching the invoice lines.
                var aranacak = (await _api.GetHareketDetaySatirlariAsync(_cari, 0, sira, seri, ct))
                               .Select(h => h.Guid)
                               .FirstOrDefault(g => !string.IsNullOrWhiteSpace(g));
                if (aranacak is null)
                {
                    return IadeFiyatPlaniSonucu.Basarisiz("Fatura Mikro'da bulunamadı.");
                }

                var faturaSatirlari = await _api.GetFaturaSatirlariAsync(aranacak, null, null, ct);

                // Başka bir carinin faturasının fiyatı sessizce yazılmasın.
                if (!string.IsNullOrWhiteSpace(faturaSatirlari.CariKodu)
                    && !string.Equals(
                           faturaSatirlari.CariKodu.Trim(),
                           _cari.Trim(),
                           StringComparison.OrdinalIgnoreCase))
                {
                    return IadeFiyatPlaniSonucu.Basarisiz(
                        "Fatura başka bir cariye (" + faturaSatirlari.CariKodu.Trim() + ") ait görünüyor.");
                }
                // A null line list counts as empty, which leads to the "no stock items" failure.
                var faturaKalemleri = (faturaSatirlari.Satirlar ?? new List<FaturaSatirDto>())
                                      .Select(s => s.ToDomain())
                                      .ToList();
                if (faturaKalemleri.Count == 0)
                {
                    return IadeFiyatPlaniSonucu.Basarisiz(
                        "Bu faturada stok kalemi yok (hizmet/masraf faturası); fiyat aktarılamaz.");
                }

                // One target is built per grid row from its stock code and unit, in grid order, so
                // repeated stock codes give repeated targets.
                var hedefler = Satirlar
                               .Select(s => new MineDor.Core.Util.IadeFiyatAktarimi.Hedef(s.StokKod, s.Birim))
                               .ToList();
                var plan = MineDor.Core.Util.IadeFiyatAktarimi.Planla(hedefler, faturaKalemleri);
                return IadeFiyatSonucuKur(plan);
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                throw new OperationCanceledException(ct);
            }
            catch (Exception h) when (ApiHata.IptalZinciri(h))
            {
                // Exceptions accepted by ApiHata.IptalZinciri while the caller's token is still
                // live get the "arrived too late" text instead of the raw error.
                return IadeFiyatPlaniSonucu.Basarisiz(
                    "Fatura kalemleri zamanında gelmedi. Fiyatı elle girebilirsiniz.");
            }
            catch (Exception h)
            {
                return IadeFiyatPlaniSonucu.Basarisiz(
                    "Fatura kalemleri okunamadı: " + MineDor.Desktop.Services.HataBildir.Mesaj(h, "IadeFaturaFiyatPlaniAsync"));
            }
        }

        /// <summary>Planı ızgarayla birleştirir: değişecek kalemlerin özeti ve aktarılamayan kalemler.</summary>
        private IadeFiyatPlaniSonucu IadeFiyatSonucuKur(MineDor.Core.Util.IadeFiyatAktarimi.Plan plan)
        {
            // The summary has one line per plan decision that matches a grid row. Decisions with
            // no matching row are skipped entirely.
            var ozet = new List<string>();
            int degisecek = 0;
            foreach (var k in plan.Kararlar)
            {
                // Matching trims the grid stock code and ignores case, so " ab1 " matches a
                // decision for "AB1".
                var eslesen = Satirlar
                              .Where(s => string.Equals(s.StokKod?.Trim(), k.StokKod, StringComparison.OrdinalIgnoreCase))
                              .ToList();
                if (eslesen.Count == 0) continue;
                // The count is per decision, not per row. Two rows with the same stock code add
                // one if either differs.
                bool farkli = eslesen.Any(s => IadeFiyatiFarkli(s, k));
                if (farkli) degisecek++;
                string? isim = eslesen[0].StokIsim;
                // Names longer than 38 characters are cut to 37 characters, trimmed, and given
                // "…". A null name stays null.
                string? ad = isim is { Length: > 38 } ? isim.Substring(0, 37).TrimEnd() + "…" : isim;
                string kademe = k.Kademeler.Count == 0
                    ? string.Empty
                    : "  %" + string.Join("+", k.Kademeler.Select(o => TeklifOlusturViewModel.OranTextGiris(o)));
                string birlesik = k.Birlestirildi ? " (kademeler birleştirildi)" : string.Empty;
                // The current price shown comes from the first matching row only.
                string durum = farkli ? " — şu an " + Tl(eslesen[0].NetBirim) : " — zaten böyle";
                ozet.Add($"{ad}: {Tl(k.BirimFiyat)}{kademe}{birlesik} → net {Tl(k.NetBirim)}{durum}");
            }
            if (ozet.Count > 5)
            {
                int kalan = ozet.Count - 5;
                // The summary is capped at five lines. For example, 8 lines become the first 5
                // plus "… ve 3 kalem daha".
                ozet = ozet.Take(5).Append($"… ve {kalan} kalem daha").ToList();
            }
            string? atlananMetni = null;
            if (plan.Atlananlar.Count > 0)
            {
                // Up to three skipped items are listed, each with its reason minus trailing
                // periods. With 5 skipped items, "; +2 kalem" is appended.
                string ilkler = string.Join("; ", plan.Atlananlar.Take(3)
                                                     .Select(a => a.StokKod + " (" + a.Neden.TrimEnd('.') + ")"));
                string fazla = plan.Atlananlar.Count > 3 ? $"; +{plan.Atlananlar.Count - 3} kalem" : string.Empty;
                atlananMetni = $"Fiyatı aktarılamayan {plan.Atlananlar.Count} kalem: {ilkler}{fazla}.";
            }
            return new IadeFiyatPlaniSonucu(true, null, plan, ozet, degisecek, atlananMetni);
        }

        private static bool IadeFiyatiFarkli(FiyatlamaSatirGirdi s, MineDor.Core.Util.IadeFiyatAktarimi.Karar k)
        {
            // The unit price counts as changed when it differs by more than 0.0000005.
            if (Math.Abs(s.GonderilecekBirimFiyat - k.BirimFiyat) > 0.0000005m) return true;
            // Only the three grid discounts above zero are compared, by position. Grid 10, 0, 5
            // becomes [10, 5], which matches plan tiers [10, 5] but not [10].
            var oranlar = new[] { s.GonderilecekIsk1, s.GonderilecekIsk2, s.GonderilecekIsk3 }
                          .Where(o => o > 0m)
                          .ToList();
            // A different number of tiers counts as a change without comparing the values.
            if (oranlar.Count != k.Kademeler.Count) return true;
            for (int i = 0; i < oranlar.Count; i++)
            {
                if (Math.Abs(oranlar[i] - k.Kademeler[i]) > 0.000005m) return true;
            }
            return false;
        }

        /// <summary>İade fiyat planını, önce geri alma noktası kaydederek uygular.</summary>
        public int IadeFaturaFiyatiniUygula(MineDor.Core.Util.IadeFiyatAktarimi.Plan plan, string faturaNo, bool referansYazildi)
        {
            // The prefix is kept in front of every outcome message, so a written reference is
            // still reported when no price changes.
            string onEk = referansYazildi ? "İade edilen fatura Mikro'ya yazıldı. " : string.Empty;
            if (!Duzenlenebilir)
            {
                BilgiMesaji = onEk + AksiyonYokMetni;
                return 0;
            }
            // Selects only rows whose stock code the plan resolves and whose price or tiers
            // differ. Rows already matching are left untouched and excluded from the undo point.
            var degisecek = Satirlar
                            .Where(s => plan.Bul(s.StokKod) is { } k && IadeFiyatiFarkli(s, k))
                            .ToList();
            if (degisecek.Count == 0)
            {
                BilgiMesaji = onEk + "Kalem fiyatları zaten " + faturaNo + " faturasındaki gibi.";
                return 0;
            }
            // The undo point is saved before any row is mutated, so undoing restores exactly these
            // rows' previous values.
            GeriAlimNoktasiKaydet("iade faturası fiyatı", degisecek);
            foreach (var s in degisecek)
            {
                // The non-null assertion holds because the filter above already required Bul to
                // return a decision for this stock code.
                var k = plan.Bul(s.StokKod)!;
                s.OncekiFiyatUygula(k.BirimFiyat, k.BilesikYuzde, k.Kademeler);
            }
            // Totals, flags and discount column widths are refreshed after the row edits.
            OzetiYenile();
            // The hint names the button that matches the current write state.
            string dugme = MikroyaYazildi ? "Yeniden Yaz'a" : "Onayla'ya";
            string atlanan = plan.Atlananlar.Count > 0 ? $" {plan.Atlananlar.Count} kalemin fiyatı aktarılamadı." : string.Empty;
            BilgiMesaji = onEk + $"{faturaNo} faturasındaki fiyat {degisecek.Count} kaleme uygulandı — Mikro'ya yazmak için {dugme} basın.{atlanan}";
            // Returns the number of rows changed, which is 0 in both early exits above.
            return degisecek.Count;
        }

        public string BelgeSeri => _seri;
        public int BelgeSira => _sira;

        /// <summary>
        /// A blank or null account code returns false without changing anything.
        /// </summary>
        public async Task<bool> CariTasindiAsync(string yeniCari)
        {
            string yeni = (yeniCari ?? string.Empty).Trim();
            if (yeni.Length == 0) return false;

            // Navigation is told about the move with the old account key before _cari is replaced.
            // The document is then reloaded under the new key, and the reload result is returned.
            _gezinme.CariDegistir(_seri, _sira, _cari, _tarih, yeni);
            _cari = yeni;
            CariKod = yeni;
            return await TazeleAsync();
        }

        /// <summary>
        /// Property names are passed as strings, so renaming one of these properties requires
        /// updating this list as well.
        /// </summary>
        private void NotifyKart()
        {
            foreach (string p in new[] { "KagitVar", "KartUnvan", "KartUnvanIpucu", "GrRozetiVar", "KartSeriSira", "KartVade", "VadeGosterim", "KartPlasiyer", "KaynakIrsaliyeText",
                                         "CariNotVar", "BaglantiSartiEkleGorunur", "EvrakAciklama", "EvrakAciklamaGoster", "IadeFaturasi", "IadeReferansText", "IadeReferansDuzenlenebilir",
                                         "IadeReferansEksik", "IadeReferansSalt", "IadeReferansMetni", "IadeReferansNo", "IadeReferansTarihi", "IadeBelgeTarihi", "GibGonderEtkin",
                                         "GibGonderIpucu", "NumaraOnayGoster", "OncekiBakiye", "OncekiBakiyeText", "SonrakiBakiyeText", "OncekiBakiyeDurum", "SonrakiBakiyeDurum",
                                         "DuzenleyenSatirlari", "DuzenleyenVar", "DegisiklikYokGoster" })
                OnPropertyChanged(p);
            NotifyGezinme();
        }

        private void NotifyGezinme()
        {
            foreach (string p in new[] { "GezinmeGoster", "OncekiVar", "SonrakiVar", "GezinmeKonum" })
                OnPropertyChanged(p);
        }

        /// <summary>
        /// Called after price or state changes. It raises change notifications for the totals,
        /// warnings and action flags, then refreshes the GIB gate, the row locks and the discount
        /// column widths.
        /// </summary>
        private void OzetiYenile()
        {
            foreach (string p in new[] { "AraToplam", "IskontoToplam", "IskontoluAraToplam", "KdvToplam",
                                         "GenelToplam", "SonrakiBakiye",
                                         "AraToplamText", "IskontoToplamText", "IskontoluAraToplamText",
                                         "KdvToplamText", "GenelToplamText",
                                         "TevkifatToplam", "TevkifatGoster", "TevkifatToplamText",
                                         "OdenecekToplam", "OdenecekToplamText",
                                         "OrjGenelToplam", "OrjGenelToplamText", "OrjGenelToplamGoster", "YekunFarkText",
                                         "OncekiBakiye", "OncekiBakiyeText", "SonrakiBakiyeText", "OncekiBakiyeDurum", "SonrakiBakiyeDurum",
                                         "DegisenSatirSayisi", "DegisiklikVar",
                                         "DegisiklikBasligi", "DegisiklikYokGoster", "ElleDegisenSayisi",
                                         "OtomatikDegisenSayisi", "KullaniciDegisikligi",
                                         "YazilacakDegisiklikVar", "YazilmamisSatirSayisi", "YazilmamisUyariGoster", "YazilmamisUyariMetni",
                                         "MikroyaYazildiUyarisi", "DurumBasarili", "RozetEtiket",
                                         "LavaboOtomatikSayisi", "BaglantiOtomatikSayisi", "MarkaIskontoSayisi", "MarkaListeSayisi",
                                         "LavaboUyariGoster", "BaglantiUyariGoster", "MarkaIskontoUyariGoster",
                                         "LavaboUyariMetni", "BaglantiUyariMetni", "MarkaIskontoUyariMetni",
                                         "Duzenlenebilir", "KaydetOnaylaGoster", "OnaylaEtkin", "OnaylanamazGerekce",
                                         "OnaylamadanYazilabilir", "OnaylaAciklama", "AksiyonYokGoster", "AksiyonYokMetni",
                                         "KalemSayisiText", "FiyatsizSayisi", "FiyatsizUyarisiAcilir",
                                         "TopluIskontoGruplari", "TopluIskontoVar", "TopluIskontoIpucu",
                                         "KollektorSatirlari", "KollektorVar", "KollektorIpucu",
                                         "MaliyetUstuSatirlari", "MaliyetUstuVar", "MaliyetUstuIpucu",
                                         "GeriAlinabilir" })
                OnPropertyChanged(p);
            NotifyGibYazimKapisi();
            SatirKilidiniYansit();
            IskKolonlariniYenile();
        }

        public FiyatlamaSatirKolonDuzeni? IskKolonlari { get; set; }

        /// <summary>
        /// Finds the largest decimal count used in each discount column across all rows, starting
        /// from 0. An empty grid sets 0, 0, 0, and with no layout attached nothing happens.
        /// </summary>
        private void IskKolonlariniYenile()
        {
            var duzen = IskKolonlari;
            if (duzen is null) return;
            int b1 = 0, b2 = 0, b3 = 0;
            foreach (var s in Satirlar)
            {
                if (s.Isk1Ondalik > b1) b1 = s.Isk1Ondalik;
                if (s.Isk2Ondalik > b2) b2 = s.Isk2Ondalik;
                if (s.Isk3Ondalik > b3) b3 = s.Isk3Ondalik;
            }
            duzen.Ayarla(b1, b2, b3);
        }

        /// <summary>
        /// Copies the document-level editable flag onto every row, so the row cells lock and unlock
        /// with the document.
        /// </summary>
        private void SatirKilidiniYansit()
        {
            bool d = Duzenlenebilir;
            foreach (var s in Satirlar) s.Duzenlenebilir = d;
        }
        /// <summary>
        /// Status notifications also refresh GIB state, row locks and connection conditions,
        /// because these depend on the document status.
        /// </summary>
        private void NotifyDurum()
        {
            foreach (string p in new[] { "DurumEtiket", "DurumBasarili", "RozetEtiket", "RozetNotr",
                                         "Duzenlenebilir", "KaydetOnaylaGoster", "OnaylaGoster", "MasrafOnayi",
                                         "AksiyonYokGoster", "AksiyonYokMetni",
                                         "MikroyaYazildi", "SistemeGonderildiUyarisi", "MikroyaYazildiUyarisi",
                                         "OnaylaButonMetni", "YazilmamisUyariGoster", "YazilmamisUyariMetni",
                                         "OnaylaAciklama", "OnaylaEtkin", "OnaylanamazGerekce",
                                         "OnayIptalEdilebilir", "OnaylamadanYazilabilir",
                                         "IadeReferansDuzenlenebilir", "IadeReferansSalt",
                                         "TopluIskontoGruplari", "TopluIskontoVar", "TopluIskontoIpucu",
                                         "KollektorSatirlari", "KollektorVar", "KollektorIpucu",
                                         "MaliyetUstuSatirlari", "MaliyetUstuVar", "MaliyetUstuIpucu",
                                         "GeriAlinabilir" })
                OnPropertyChanged(p);
            NotifyGib();
            SatirKilidiniYansit();
            BaglantiSartlariniYenile();
        }

        private void NotifyGovde()
        {
            OnPropertyChanged(nameof(IcerikGoster));
            OnPropertyChanged(nameof(BelgeYokGoster));
            OnPropertyChanged(nameof(IlkYuklemeGoster));
            OnPropertyChanged(nameof(KagitCizildi));
        }

        /// <summary>
        /// All four key parts must match exactly, with case-sensitive string comparison. Async
        /// callers use this to discard results that arrive after the user has switched documents.
        /// </summary>
        private bool AyniBelge(FiyatlamaDetayArg a)
            => a.Sira == _sira
               && string.Equals(a.Seri, _seri, StringComparison.Ordinal)
               && string.Equals(a.Cari, _cari, StringComparison.Ordinal)
               && string.Equals(a.Tarih, _tarih, StringComparison.Ordinal);

        /// <summary>
        /// The toolkit source generator supplies these property bodies, which raise change
        /// notifications when a value changes.
        /// </summary>
        [ObservableProperty] public partial FaturaGibDurumDto? GibDurum { get; set; }

        [ObservableProperty] public partial bool GibGonderiliyor { get; set; }

        [ObservableProperty] public partial string? GibSonucMesaji { get; set; }
        [ObservableProperty] public partial bool GibSonucUyari { get; set; }
    }

}
