/*
 * Converts the API client's transport records into the domain records of the core model namespace,
 * aliased TS, and also builds a few request records back from domain values. Every conversion is a
 * static extension method with no mutable state. The only shared pieces are the read-only format
 * list, the Turkish culture and the two output patterns, which the three display-date helpers use.
 * Rows that cannot stand without a key or a date come back as null, and the ledger and quote-line
 * list mappers drop those nulls. Missing nested lists become empty lists. Optional timestamps are
 * read with Try-based parsing, while ParseUtc, and ParseGun through it, raise on bad input.
 */
using MineDor.Api.Client.Dtos;
using TS = MineDor.Core.Models;

namespace MineDor.Api.Client.Dtos
{
    public static class DtoMapping
    {
        /// <summary>
        /// TryParseExact tries every entry of this array, and a match against any one of them
        /// succeeds. The first, second and last entries have no offset specifier, so every helper's
        /// AssumeUniversal reads them as UTC. The zzz entry keeps the offset written in the text.
        /// Text matching none of them falls through to the looser TryParse in each helper.
        /// </summary>
        private static readonly string[] DateFormats =
        [
            "yyyy-MM-ddTHH:mm:ss",       // LocalOnly
            "yyyy-MM-ddTHH:mm:ss.fffZ",  // UTC ms
            "yyyy-MM-ddTHH:mm:ss.fffzzz",
            "yyyy-MM-dd"
        ];

        /// <summary>
        /// Serves as the format provider for every display string built by the date helpers.
        /// GetCultureInfo returns a cached read-only instance, so it can sit in a static field
        /// without being changed by other code.
        /// </summary>
        private static readonly System.Globalization.CultureInfo TrCulture
          = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

        // Uygulama genelinde tek çıktı biçimi (Bugün/Dün göreli metin yok).
        private const string OutputDateFormat = "dd.MM.yyyy";

        // Tarih-saat çıktıları (sipariş aksiyonu zamanı, log zamanı) tarih+saat.
        private const string OutputDateTimeFormat = "dd.MM.yyyy HH:mm";

        // ISO zaman damgasını yerel saate çevirip TR tarih-saat biçiminde döndüren yardımcı.
        private static string FormatTarihSaat(string input)
        {
            // Null, empty or whitespace input gives an empty string, never null. Callers can
            // therefore assign the result straight to non-nullable display fields.
            if (string.IsNullOrWhiteSpace(input)) return string.Empty;
            // This is the exact parse. A value with no offset is taken as UTC, so the conversion
            // below moves it into the device's zone before formatting. For example, a value at
            // 21:30 with no offset shows as 00:30 on the following day on a device at UTC+3.
            if (DateTimeOffset.TryParseExact(input, DateFormats,
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeUniversal, out var dto))
            {
                return dto.ToLocalTime().ToString(OutputDateTimeFormat, TrCulture);
            }
            // This fallback covers ISO variants outside the exact list, such as seven fractional
            // digits or an offset without the exact layout. It keeps the same UTC assumption and
            // the same local conversion.
            if (DateTimeOffset.TryParse(input, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeUniversal, out var dto2))
            {
                return dto2.ToLocalTime().ToString(OutputDateTimeFormat, TrCulture);
            }
            // Text that fails both parses is returned unchanged, so the screen shows the raw
            // server string instead of an empty cell. A caller cannot tell a formatted value from
            // a passthrough.
            return input;
        }

        // UTC girdileri yerel saate çevirip yalnızca tarih biçiminde döndüren yardımcı.
        private static string FormatYerelTarih(string input)
        {
            // Uses the same two-stage parse and blank handling as FormatTarihSaat. Only the output
            // drops the time of day.
            if (string.IsNullOrWhiteSpace(input)) return string.Empty;
            if (DateTimeOffset.TryParseExact(input, DateFormats,
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeUniversal, out var dto))
            {
                // The local conversion happens before the time is dropped, so the shown day can
                // differ from the day in the UTC text. For example, a UTC value at 22:00 becomes
                // the next calendar day on a device at UTC+3.
                return dto.ToLocalTime().ToString(OutputDateFormat, TrCulture);
            }
            if (DateTimeOffset.TryParse(input, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeUniversal, out var dto2))
            {
                return dto2.ToLocalTime().ToString(OutputDateFormat, TrCulture);
            }
            // Unparseable, non-blank text is passed through as is, as in the date-time helper.
            return input;
        }

        // Tarihi yerel saate çevirmeden (günün kendisi) TR tarih biçiminde döndürür.
        private static string FormatTarih(string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return string.Empty;
            if (DateTimeOffset.TryParseExact(input, DateFormats,
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeUniversal, out var dto))
            {
                // There is no local conversion here: the day comes from the clock time in the
                // parsed offset itself. A bare yyyy-MM-dd value becomes midnight at offset zero
                // and prints as that same day in every time zone. That is why calendar dates use
                // this helper and not FormatYerelTarih.
                return dto.ToString(OutputDateFormat, TrCulture);
            }
            if (DateTimeOffset.TryParse(input, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeUniversal, out var dto2))
            {
                // The loose fallback also formats in the parsed offset, so a timestamp written
                // with +03:00 shows the day as it was at +03:00, not the device's day.
                return dto2.ToString(OutputDateFormat, TrCulture);
            }
            // An unparseable date is returned raw, which is non-empty, so the rejection check in
            // the callers does not fire for it.
            return input;
        }

        public static TS.EkstreYuklemesi ToEkstreYuklemesi(this IReadOnlyCollection<HareketDto> ham)
        {
            // ToDomain bir hareketi atlayabilir → kesildi tespiti ham API yanıt boyutuyla yapılır,
            // dönüştürülen domain listesiyle değil.
            var hareketler = new List<TS.CariHareket>(ham.Count);
            // The list is presized to the raw count, the upper bound on kept rows, and the source
            // order is kept.
            foreach (var h in ham)
            {
                // The ledger-row mapper returns null only for a blank date, so only those rows are
                // left out.
                var domain = h.ToDomain();
                if (domain is not null) hareketler.Add(domain);
            }
            // For example, 500 raw rows with 3 blank dates give 497 movements, while KesildiMi
            // still receives 500.
            return new TS.EkstreYuklemesi(hareketler, TS.CariHesapOzeti.KesildiMi(ham.Count));
        }

        /// <summary>
        /// Address text and phone are copied positionally with no blank-to-null step, so empty
        /// strings reach the domain record as they are.
        /// </summary>
        public static TS.CariIletisim ToDomain(this CariIletisimDto dto)
            => new(dto.AdresMetni, dto.Telefon);

        /// <summary>
        /// Builds the signed-in user, or null. Basarili must be exactly true, so a null flag counts
        /// as failure in the same way as false. A missing Id or an empty username also gives null.
        /// </summary>
        public static TS.User? ToDomain(this LoginResponseDto dto)
        {
            // Plasiyer kodu zorunlu değil; boşsa null geçilir.
            if (dto.Basarili != true || dto.Id is null || string.IsNullOrEmpty(dto.KullaniciAdi)) return null;

            // SplitAdSoyad turns a null or blank full name into two empty strings rather than
            // failing the login.
            var (ad, soyad) = SplitAdSoyad(dto.AdSoyad);
            // The blocked operations are copied into a new set. Duplicates collapse, and lookups
            // use the default ordinal, case-sensitive string comparison. A null or empty list
            // gives an empty set, never null.
            var engellenen = dto.EngellenenIslemler is { Count: > 0 }
                ? new HashSet<string>(dto.EngellenenIslemler)
                : new HashSet<string>();

            // KullaniciAdi's null-forgiving operator is backed by the guard above. Rol falls back
            // to kullanici when the server omits it. BeyazKagitSadeceKendi is true only when the
            // server sent true, so null and false both give false.
            return new TS.User(
                Id: dto.Id.Value,
                KullaniciAdi: dto.KullaniciAdi!,
                Ad: ad,
                Soyad: soyad,
                Plasiyer: string.IsNullOrEmpty(dto.TemsilciKodu) ? null : dto.TemsilciKodu,
                Rol: dto.Rol ?? "kullanici")
            {
                EngellenenIslemler = engellenen,
                BeyazKagitSadeceKendi = dto.BeyazKagitSadeceKendi == true
            };
        }

        /// <summary>
        /// Returns null when the code or the title is empty, so nameless accounts can be dropped by
        /// list code. A null Bakiye becomes 0. TaslakTutari starts at zero for every account mapped
        /// here.
        /// </summary>
        public static TS.Cari? ToDomain(this CariDto dto)
        {
            if (string.IsNullOrEmpty(dto.Kod) || string.IsNullOrEmpty(dto.Unvan)) return null;
            // The group code is trimmed, and a value that is empty after trimming becomes null. A
            // missing code and a whitespace-only code therefore end up the same, and " AB "
            // becomes "AB".
            string? grupKodu = dto.GrupKodu?.Trim();
            if (string.IsNullOrEmpty(grupKodu)) grupKodu = null;
            return new TS.Cari(
                Kod: dto.Kod!,
                Unvan: dto.Unvan!,
                Unvan2: dto.Unvan2,
                Email: dto.Email,
                CepTel: dto.CepTel,
                VergiNo: dto.VergiNo,
                VergiDairesi: dto.VergiDairesi,
                VergiDaireNo: dto.VergiDaireNo,
                Plasiyer: dto.Plasiyer,
                Bakiye: (decimal)(dto.Bakiye ?? 0.0),
                CariDetay: dto.CariDetay,
                GrupKodu: grupKodu,
                TaslakTutari: 0m);
        }

        // "Ad İkinci Soyad" → ("Ad", "İkinci Soyad"). İlk kelime = Ad, geri kalanı = Soyad.
        private static (string Ad, string Soyad) SplitAdSoyad(string? full)
        {
            // Only the first space is a split point. For "  X  Y Z " the trim gives "X  Y Z" and
            // the first space is at index 1, so Ad is "X". The remainder " Y Z" loses its leading
            // space and becomes "Y Z". A single word gives an empty Soyad. Tabs are not split
            // points.
            if (string.IsNullOrWhiteSpace(full)) return (string.Empty, string.Empty);
            var trimmed = full.Trim();
            var idx = trimmed.IndexOf(' ');
            return idx < 0 ? (trimmed, string.Empty) : (trimmed[..idx], trimmed[(idx + 1)..].TrimStart());
        }

        /// <summary>
        /// Turns one ledger row into a movement with one non-negative amount, a side flag and an
        /// account type. The row is rejected only when the date is blank. Every other missing
        /// number falls back to zero.
        /// </summary>
        public static TS.CariHareket? ToDomain(this HareketDto dto)
        {
            var tarih = FormatTarih(dto.Tarih);
            if (string.IsNullOrEmpty(tarih)) return null;

            var tip = dto.Tip ?? 0;
            var evrakTip = dto.EvrakTip ?? 0;
            // Document type 74 inverts the side rule: for it, tip 1 means debit, while for every
            // other type tip 0 means debit. The three branches below with a known or defaulted tip
            // all apply this same rule.
            var isCekSenet = evrakTip == 74;
            var meblag = dto.Meblag ?? 0.0;
            // Borc and Alacak are taken as absolute values, so a sign from the server never
            // changes the chosen side or the amount. The raw signed values still reach the domain
            // record as HamBorc and HamAlacak.
            var borc = Math.Abs(dto.Borc ?? 0.0);
            var alacak = Math.Abs(dto.Alacak ?? 0.0);

            // Tutar kaynağı: Meblag doluysa o; değilse Borc/Alacak'ın büyük olan tarafı.
            double tutar;
            int hesapTipi;
            bool isBorc;

            // Values at or below 0.0001 count as empty, which also sends a negative Meblag on to
            // the Borc/Alacak branch. For example, Meblag 150 with Tip 0 and EvrakTip 1 gives
            // amount 150 and IsBorc true. The same row with EvrakTip 74 gives IsBorc false.
            if (meblag > 0.0001)
            {
                tutar = meblag;
                hesapTipi = tip;
                isBorc = isCekSenet ? tip == 1 : tip == 0;
            }
            else if (borc > 0.0001 || alacak > 0.0001)
            {
                // Tip counts as known when it is present and not negative. Then the larger
                // absolute side becomes the amount, and the side follows the tip rule. For
                // example, Borc 0, Alacak 80, Tip 1 and EvrakTip 1 give amount 80 and IsBorc
                // false.
                if (dto.Tip is >= 0)
                {
                    tutar = Math.Max(borc, alacak);
                    hesapTipi = tip;
                    isBorc = isCekSenet ? tip == 1 : tip == 0;
                }
                else  // Tip bilinmiyor: taraf, dolu olan alandan çıkarılır
                {
                    // When Tip is null or negative, the side comes from the fields. For example,
                    // Borc -200 and Alacak 0 give amount 200, account type 1 and IsBorc true.
                    // Equal non-zero values go to the debit side because the test is >=.
                    if (borc >= alacak)
                    {
                        tutar = borc;
                        hesapTipi = 1;
                        isBorc = true;
                    }
                    else
                    {
                        tutar = alacak;
                        hesapTipi = 0;
                        isBorc = false;
                    }
                }
            }
            else
            {
                // When no amount is usable, the row is still kept with amount 0 and the tip-based
                // side. Zero-value documents therefore still appear in the statement.
                tutar = 0.0;
                hesapTipi = tip;
                isBorc = isCekSenet ? (tip == 1) : (tip == 0);
            }

            // Meblag here carries the amount chosen above, which need not be the server's Meblag.
            // Cinsi is turned to text through the null-conditional call, so a missing Cinsi stays
            // null.
            return new TS.CariHareket(
                FaturaGuid: dto.FaturaGuid,
                FormatlanmisTarih: tarih,
                EvrakTip: evrakTip,
                Seri: dto.Seri,
                Sira: dto.Sira ?? 0,
                BelgeNo: dto.BelgeNo,
                Aciklama: dto.Aciklama,
                Cinsi: dto.Cinsi?.ToString(),
                Meblag: (decimal)tutar,
                Tip: hesapTipi,
                Bakiye: dto.Bakiye.HasValue ? (decimal)dto.Bakiye.Value : null,
                IsBorc: isBorc,
                HamBorc: dto.Borc.HasValue ? (decimal)dto.Borc.Value : null,
                HamAlacak: dto.Alacak.HasValue ? (decimal)dto.Alacak.Value : null,
                EBelgeGonderildi: dto.EBelgeGonderildi,
                CekSenetBorclu: dto.CekSenetBorclu,
                CekSenetVade: dto.CekSenetVade);
        }

        /// <summary>
        /// Maps an invoice header, rejecting rows with a blank date. The default type name is used
        /// only when EvrakTipAdi is null; an empty string from the server is kept. Taslak is false
        /// for every header mapped here.
        /// </summary>
        public static TS.Fatura? ToDomain(this FaturaDto dto)
        {
            var tarih = FormatTarih(dto.Tarih);
            if (string.IsNullOrEmpty(tarih)) return null;
            var toplamTutar = dto.ToplamTutar ?? 0.0;
            var kdvTutar = dto.KdvTutar ?? 0.0;
            // The server's grand total is used only when it is positive; null, zero or a negative
            // value fall back to net plus VAT. For example, GenelToplam null, ToplamTutar 100 and
            // KdvTutar 20 give 120, while GenelToplam 118.5 is kept. The discount is not
            // subtracted in the fallback.
            var genelToplam = (dto.GenelToplam is { } g && g > 0) ? g : (toplamTutar + kdvTutar);
            var evrakTip = dto.EvrakTip ?? 0;

            return new TS.Fatura(
                FaturaGuid: dto.FaturaGuid,
                Ettn: dto.Ettn,
                Seri: dto.Seri ?? string.Empty,
                Sira: dto.Sira ?? 0,
                Tarih: tarih,
                EvrakTip: evrakTip,
                EvrakTipAdi: dto.EvrakTipAdi ?? DefaultEvrakTipAdi(evrakTip),
                BelgeNo: dto.BelgeNo,
                Aciklama: dto.Aciklama,
                ToplamTutar: (decimal)toplamTutar,
                IskontoTutar: (decimal)(dto.IskontoTutar ?? 0),
                KdvTutar: (decimal)kdvTutar,
                GenelToplam: (decimal)genelToplam,
                SatirSayisi: dto.SatirSayisi ?? 0,
                Taslak: false);
        }

        /// <summary>
        /// Covers the four document types named here. Every other number, including the 0 used when
        /// EvrakTip is missing, gets the generic invoice label.
        /// </summary>
        private static string DefaultEvrakTipAdi(int tip) => tip switch
        {
            1  => "Satış İrsaliyesi",
            3  => "Alış Faturası",
            4  => "Satış Faturası",
            13 => "Alış İrsaliyesi",
            _  => "Fatura"
        };

        /// <summary>
        /// Maps a quote header with the same blank-date rejection and the same positive-total rule
        /// as invoices. Service-centre code and name become null when blank, and other text fields
        /// pass unchanged. OlusturmaZamani is parsed into a DateTime instead of being formatted for
        /// display.
        /// </summary>
        public static TS.Teklif? ToDomain(this TeklifDto dto)
        {
            // Tarih yoksa satır da işlenmez.
            var tarih = FormatTarih(dto.Tarih);
            if (string.IsNullOrEmpty(tarih)) return null;

            var toplamTutar = dto.ToplamTutar ?? 0.0;
            var kdvTutar = dto.KdvTutar ?? 0.0;
            var genelToplam = (dto.GenelToplam is { } g && g > 0) ? g : (toplamTutar + kdvTutar);

            return new TS.Teklif(
                Seri: dto.Seri ?? string.Empty,
                Sira: dto.Sira ?? 0,
                Tarih: tarih,
                BelgeNo: dto.BelgeNo,
                Aciklama: dto.Aciklama,
                CariKodu: dto.CariKodu,
                CariUnvan: dto.CariUnvan,
                Plasiyer: dto.Plasiyer,
                SrmrkKodu: string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
                SrmrkIsim: string.IsNullOrWhiteSpace(dto.SrmrkIsim) ? null : dto.SrmrkIsim,
                Cins: dto.Cins ?? 0,
                ToplamTutar: (decimal)toplamTutar,
                IskontoTutar: (decimal)(dto.IskontoTutar ?? 0),
                KdvTutar: (decimal)kdvTutar,
                GenelToplam: (decimal)genelToplam,
                SatirSayisi: dto.SatirSayisi ?? 0,
                KapaliSatirSayisi: dto.KapaliSatirSayisi ?? 0,
                Tamamlandi: dto.Tamamlandi ?? false,
                ManuelKapatma: dto.ManuelKapatma,
                OnaylananSatirSayisi: dto.OnaylananSatirSayisi,
                SonAksiyon: dto.SonAksiyon,
                SonAksiyonKullanici: dto.SonAksiyonKullanici,
                SonAksiyonTarih: dto.SonAksiyonTarih,
                Vade: dto.Vade,
                OlusturmaZamani: ParseOlusturma(dto.Olusturma),
                EvrakNotu: dto.EvrakNotu);
        }

        /// <summary>
        /// Blank or unparseable text gives null instead of an exception. With DateTimeStyles.None,
        /// text without an offset gives an unspecified-kind time. Text with an offset or Z is
        /// converted by DateTime.TryParse into the device's local time.
        /// </summary>
        private static DateTime? ParseOlusturma(string? input)
        {
            if (string.IsNullOrWhiteSpace(input)) return null;
            return DateTime.TryParse(input,
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out var dt)
                ? dt
                : null;
        }

        /// <summary>
        /// Never returns null. Missing amounts, rates and the delivered quantity become zero,
        /// missing flags become false, and Onayli passes through as sent.
        /// </summary>
        public static TS.TeklifSatir ToDomain(this TeklifSatirDto dto) => new(
            SatirNo: dto.SatirNo ?? 0,
            StokKodu: dto.StokKodu,
            StokIsim: dto.StokIsim,
            Miktar: (decimal)(dto.Miktar ?? 0.0),
            BirimAdi: dto.BirimAdi,
            BirimFiyat: (decimal)(dto.BirimFiyat ?? 0.0),
            Tutar: (decimal)(dto.Tutar ?? 0.0),
            IskontoTutar: (decimal)(dto.IskontoTutar ?? 0.0),
            KdvTutar: (decimal)(dto.KdvTutar ?? 0.0),
            KdvOrani: (decimal)(dto.KdvOrani ?? 0.0),
            SatirToplam: (decimal)(dto.SatirToplam ?? 0.0),
            Aciklama: dto.Aciklama,
            Kapali: dto.Kapali ?? false,
            // Boş Uid null'a düşürülür.
            Uid: string.IsNullOrWhiteSpace(dto.Uid) ? null : dto.Uid,
            Iskonto1Oran: (decimal)(dto.Iskonto1Oran ?? 0.0),
            Iskonto2Oran: (decimal)(dto.Iskonto2Oran ?? 0.0),
            Iskonto3Oran: (decimal)(dto.Iskonto3Oran ?? 0.0),
            Iskonto4Oran: (decimal)(dto.Iskonto4Oran ?? 0.0),
            TeslimMiktar: (decimal)(dto.TeslimMiktar ?? 0.0),
            ManuelKapatildi: dto.ManuelKapatildi ?? false,
            Onayli: dto.Onayli);

        /// <summary>
        /// A null Satirlar gives an empty list. The Where and Cast steps keep only non-null lines
        /// and narrow the element type, so TeklifKalemler receives a plain list of lines.
        /// </summary>
        public static TS.TeklifKalemler ToDomain(this TeklifKalemlerResponseDto dto)
        {
            var baslik = dto.Baslik?.ToDomain();
            var satirlar = (dto.Satirlar?.Select(s => s.ToDomain()) ?? [])
                .Where(x => x is not null)
                .Cast<TS.TeklifSatir>()
                .ToList();
            return new TS.TeklifKalemler(baslik!, satirlar);
        }

        /// <summary>
        /// Each double is cast to decimal, and such a cast throws OverflowException for NaN,
        /// infinity or values beyond decimal's range. A null discount-rate list becomes an empty
        /// list, so consumers can count it without a null check.
        /// </summary>
        public static TS.StokFiyat ToDomain(this StokFiyatDto dto) => new(
            StokKod: dto.StokKod,
            StokIsim: dto.StokIsim,
            BirimAdi: dto.BirimAdi,
            FiyatBulundu: dto.FiyatBulundu,
            BirimFiyat: (decimal)dto.BirimFiyat,
            IskontoKodu: dto.IskontoKodu,
            IskontoOranlari: (dto.IskontoOranlari ?? []).Select(o => (decimal)o).ToList(),
            KdvOrani: (decimal)dto.KdvOrani,
            VergiPntr: dto.VergiPntr,
            BirimMaliyet: (decimal)dto.BirimMaliyet,
            Birim2Ad: dto.Birim2Ad,
            Birim2Carpan: (decimal)dto.Birim2Carpan,
            Birim3Ad: dto.Birim3Ad,
            Birim3Carpan: (decimal)dto.Birim3Carpan);

        /// <summary>
        /// The discount rates get the same null-to-empty treatment as the stock price.
        /// GuncellemeTarihi is passed through without display formatting.
        /// </summary>
        public static TS.StokFiyatListe ToDomain(this StokFiyatListeDto dto) => new(
            ListeNo: dto.ListeNo,
            ListeAdi: dto.ListeAdi,
            BrutFiyat: (decimal)dto.BrutFiyat,
            IskontoKodu: dto.IskontoKodu,
            IskontoOranlari: (dto.IskontoOranlari ?? []).Select(o => (decimal)o).ToList(),
            DovizCinsi: dto.DovizCinsi,
            GuncellemeTarihi: dto.GuncellemeTarihi);

        /// <summary>
        /// Uses the same blank-date rejection and positive-total fallback as invoices.
        /// UygulamadanMi and IadeMi default to false when the server leaves them out.
        /// </summary>
        public static TS.BekleyenIrsaliye? ToDomain(this BekleyenIrsaliyeDto dto)
        {
            var tarih = FormatTarih(dto.Tarih);
            if (string.IsNullOrEmpty(tarih)) return null;
            var toplamTutar = dto.ToplamTutar ?? 0.0;
            var kdvTutar = dto.KdvTutar ?? 0.0;
            var genelToplam = (dto.GenelToplam is { } g && g > 0) ? g : (toplamTutar + kdvTutar);

            return new TS.BekleyenIrsaliye(
                Seri: dto.Seri ?? string.Empty,
                Sira: dto.Sira ?? 0,
                Tarih: tarih,
                BelgeNo: dto.BelgeNo,
                Aciklama: dto.Aciklama,
                CariKodu: dto.CariKodu,
                CariUnvan: dto.CariUnvan,
                Plasiyer: dto.Plasiyer,
                SrmrkKodu: string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
                SrmrkIsim: string.IsNullOrWhiteSpace(dto.SrmrkIsim) ? null : dto.SrmrkIsim,
                ToplamTutar: (decimal)toplamTutar,
                IskontoTutar: (decimal)(dto.IskontoTutar ?? 0),
                KdvTutar: (decimal)kdvTutar,
                GenelToplam: (decimal)genelToplam,
                SatirSayisi: dto.SatirSayisi ?? 0,
                UygulamadanMi: dto.UygulamadanMi ?? false,
                IadeMi: dto.IadeMi ?? false);
        }

        /// <summary>
        /// One open order line, rejected only for a blank date. Il and Ilce are trimmed, and blank
        /// becomes null. SonAksiyonKapatilanMiktar stays null when absent rather than becoming
        /// zero. A Uid equal to Guid.Empty is treated like a missing one.
        /// </summary>
        public static TS.BekleyenSiparis? ToDomain(this BekleyenSiparisDto dto)
        {
            var tarih = FormatTarih(dto.Tarih);
            if (string.IsNullOrEmpty(tarih)) return null;

            return new TS.BekleyenSiparis(
                Seri: dto.Seri ?? string.Empty,
                Sira: dto.Sira ?? 0,
                Tarih: tarih,
                BelgeNo: dto.BelgeNo,
                CariKodu: dto.CariKodu,
                CariUnvan: dto.CariUnvan,
                Plasiyer: dto.Plasiyer,
                StokKodu: dto.StokKodu,
                StokIsim: dto.StokIsim,
                BirimAdi: dto.BirimAdi,
                Miktar: (decimal)(dto.Miktar ?? 0),
                TeslimMiktar: (decimal)(dto.TeslimMiktar ?? 0),
                AcikMiktar: (decimal)(dto.AcikMiktar ?? 0),
                BirimFiyat: (decimal)(dto.BirimFiyat ?? 0),
                AcikTutar: (decimal)(dto.AcikTutar ?? 0),
                Aciklama: dto.Aciklama,
                SatirNo: dto.SatirNo ?? 0,
                SrmrkKodu: string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
                SrmrkIsim: string.IsNullOrWhiteSpace(dto.SrmrkIsim) ? null : dto.SrmrkIsim,
                SonAksiyon: dto.SonAksiyon,
                SonAksiyonKullanici: dto.SonAksiyonKullanici,
                SonAksiyonTarih: dto.SonAksiyonTarih,
                KdvOrani: (decimal)(dto.KdvOrani ?? 0),
                Il: string.IsNullOrWhiteSpace(dto.Il) ? null : dto.Il.Trim(),
                Ilce: string.IsNullOrWhiteSpace(dto.Ilce) ? null : dto.Ilce.Trim(),
                SonAksiyonKapatilanMiktar: dto.SonAksiyonKapatilanMiktar is { } m ? (decimal)m : null,
                Uid: dto.Uid is { } g && g != Guid.Empty ? g : null);
        }

        // === Sipariş Kapatma Onay Bildirimi ===
        public static TS.OnayBildirim ToDomain(this OnayBildirimDto dto)
            => new(
                LogId: dto.LogId,
                OlusturmaT: System.DateTimeOffset.TryParse(dto.OlusturmaT, System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var z) ? z : null,
                KullaniciId: dto.KullaniciId,
                KullaniciAdi: dto.KullaniciAdi,
                SipSeri: dto.SipSeri,
                SipSira: dto.SipSira,
                BelgeNo: dto.BelgeNo,
                CariKodu: dto.CariKodu,
                CariUnvan: dto.CariUnvan,
                Plasiyer: dto.Plasiyer,
                Tutar: (decimal)dto.Tutar,
                KalemSayisi: dto.KalemSayisi,
                Vade: dto.Vade,
                SrmrkKodu: string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
                SrmrkIsim: string.IsNullOrWhiteSpace(dto.SrmrkIsim) ? null : dto.SrmrkIsim);

        /// <summary>
        /// The list and each of its entries read timestamps with AdjustToUniversal and
        /// AssumeUniversal. Text without an offset is read as UTC, text with an offset is shifted
        /// to offset zero, and null or unparseable text becomes null. A missing record list becomes
        /// empty.
        /// </summary>
        public static TS.OnayBildirimListesi ToDomain(this OnayBildirimListesiDto dto)
            => new(
                Kayitlar: (dto.Kayitlar ?? []).Select(d => d.ToDomain()).ToList(),
                OkunmamisSayi: dto.OkunmamisSayi,
                SonGorulenZaman: System.DateTimeOffset.TryParse(dto.SonGorulenZaman, System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var z) ? z : null);

        /// <summary>
        /// VadeGoster is null for a blank due date and the FormatTarih display string otherwise. A
        /// due date that cannot be parsed shows its raw text. The creation time uses the same UTC
        /// reading as the order approvals.
        /// </summary>
        public static TS.TahsilatBildirim ToDomain(this TahsilatBildirimDto dto)
            => new(
                Id: dto.Id,
                OlusturmaT: System.DateTimeOffset.TryParse(dto.OlusturmaT, System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var z) ? z : null,
                OlusturanId: dto.OlusturanId,
                OlusturanAdi: dto.OlusturanAdi,
                Seri: dto.Seri,
                Sira: dto.Sira,
                CariKod: dto.CariKod,
                CariUnvan: dto.CariUnvan,
                SrmrkKodu: string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
                Plasiyer: dto.Plasiyer,
                Tutar: (decimal)dto.Tutar,
                KalemSayisi: dto.KalemSayisi,
                CekAdet: dto.CekAdet,
                SenetAdet: dto.SenetAdet,
                VadeGoster: string.IsNullOrWhiteSpace(dto.Vade) ? null : FormatTarih(dto.Vade));

        /// <summary>
        /// Has the same shape as the approval list: missing records become an empty list, and the
        /// last-seen time is a UTC offset or null.
        /// </summary>
        public static TS.TahsilatBildirimListesi ToDomain(this TahsilatBildirimListesiDto dto)
            => new(
                Kayitlar: (dto.Kayitlar ?? []).Select(d => d.ToDomain()).ToList(),
                OkunmamisSayi: dto.OkunmamisSayi,
                SonGorulenZaman: System.DateTimeOffset.TryParse(dto.SonGorulenZaman, System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var z) ? z : null);

        /// <summary>
        /// A blank user name or full name becomes null. Both timestamps go through UtcParse, so a
        /// missing or malformed value gives null rather than an exception.
        /// </summary>
        public static TS.KagitBittiBildirim ToDomain(this KagitBittiDto dto) => new(
            KullaniciId: dto.KullaniciId,
            KullaniciAdi: string.IsNullOrWhiteSpace(dto.KullaniciAdi) ? null : dto.KullaniciAdi,
            AdSoyad: string.IsNullOrWhiteSpace(dto.AdSoyad) ? null : dto.AdSoyad,
            Gun: UtcParse(dto.Gun),
            GonderimT: UtcParse(dto.GonderimT),
            OnaylananSayi: dto.OnaylananSayi);

        /// <summary>
        /// The records map one by one through the overload above. A null list becomes empty, and
        /// the last-seen time uses the same tolerant UTC reading.
        /// </summary>
        public static TS.KagitBittiBildirimListesi ToDomain(this KagitBittiListesiDto dto) => new(
            Kayitlar: (dto.Kayitlar ?? []).Select(d => d.ToDomain()).ToList(),
            OkunmamisSayi: dto.OkunmamisSayi,
            SonGorulenZaman: UtcParse(dto.SonGorulenZaman));

        /// <summary>
        /// Blank or unparseable input gives null. Any other result always has offset zero; for
        /// example, 12:00 written with +03:00 comes back as 09:00 +00:00.
        /// </summary>
        private static System.DateTimeOffset? UtcParse(string? s) => string.IsNullOrWhiteSpace(s) ||
            !System.DateTimeOffset.TryParse(s, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var z) ? null : z;

        /// <summary>
        /// OlusturmaT is read as UTC, or null when missing or malformed. The action, the order key,
        /// the previous approver and the previous close flag are copied without change.
        /// </summary>
        public static TS.SiparisAksiyonLog ToDomain(this SiparisAksiyonLogDto dto)
            => new(
                LogId: dto.LogId,
                OlusturmaT: System.DateTimeOffset.TryParse(dto.OlusturmaT, System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var z) ? z : null,
                KullaniciId: dto.KullaniciId,
                KullaniciAdi: dto.KullaniciAdi,
                Aksiyon: dto.Aksiyon,
                SipSeri: dto.SipSeri,
                SipSira: dto.SipSira,
                SipSatirNo: dto.SipSatirNo,
                OncekiOnayci: dto.OncekiOnayci,
                OncekiKapatFl: dto.OncekiKapatFl,
                StokKodu: dto.StokKodu,
                StokIsim: dto.StokIsim,
                CariKodu: dto.CariKodu,
                CariUnvan: dto.CariUnvan,
                OncekiOnayciAdi: dto.OncekiOnayciAdi);

        /// <summary>
        /// The counts are copied as sent. A null device list becomes empty, and each device result
        /// goes through the overload below.
        /// </summary>
        public static TS.TopluBildirimSonucu ToDomain(this TopluBildirimSonucuDto dto)
            => new(
                HedefUygulama: dto.HedefUygulama,
                ToplamCihaz: dto.ToplamCihaz,
                Basarili: dto.Basarili,
                Basarisiz: dto.Basarisiz,
                TemizlenenGecersizToken: dto.TemizlenenGecersizToken,
                Cihazlar: (dto.Cihazlar ?? []).Select(c => c.ToDomain()).ToList());

        /// <summary>
        /// Each device's success flag and error text are copied per token, with no defaults.
        /// </summary>
        public static TS.TopluBildirimCihazSonucu ToDomain(this TopluBildirimCihazSonucuDto dto)
            => new(
                TokenId: dto.TokenId,
                KullaniciId: dto.KullaniciId,
                KullaniciAdi: dto.KullaniciAdi,
                CihazAdi: dto.CihazAdi,
                Platform: dto.Platform,
                AppId: dto.AppId,
                Basarili: dto.Basarili,
                Hata: dto.Hata);

        /// <summary>
        /// A blank date rejects the row. The source order uid, service-centre name, tax number and
        /// invoice uid are trimmed, with blank becoming null. KalanMiktar is always null for
        /// movements mapped here.
        /// </summary>
        public static TS.StokHareket? ToDomain(this StokHareketDto dto)
        {
            var tarih = FormatTarih(dto.Tarih);
            if (string.IsNullOrEmpty(tarih)) return null;

            return new TS.StokHareket(
                Guid: dto.Guid,
                FormatlanmisTarih: tarih,
                EvrakTip: dto.EvrakTip ?? 0,
                Tip: dto.Tip ?? 0,
                Seri: dto.Seri,
                Sira: dto.Sira ?? 0,
                BelgeNo: dto.BelgeNo,
                Aciklama: dto.Aciklama,
                CariKodu: dto.CariKodu,
                CariUnvan: dto.CariUnvan,
                PlasiyerKodu: dto.PlasiyerKodu,
                Miktar: (decimal)(dto.Miktar ?? 0),
                Birim: dto.Birim,
                Tutar: (decimal)(dto.Tutar ?? 0),
                BirimFiyat: (decimal)(dto.BirimFiyat ?? 0),
                GenelTutar: (decimal)(dto.GenelTutar ?? 0),
                KaynakSiparisUid: string.IsNullOrWhiteSpace(dto.KaynakSiparisUid) ? null : dto.KaynakSiparisUid.Trim(),
                SrmAdi: string.IsNullOrWhiteSpace(dto.SrmAdi) ? null : dto.SrmAdi.Trim(),
                GrMu: dto.GrMu,
                Iskonto1Oran: (decimal)(dto.Iskonto1Oran ?? 0),
                Iskonto2Oran: (decimal)(dto.Iskonto2Oran ?? 0),
                Iskonto3Oran: (decimal)(dto.Iskonto3Oran ?? 0),
                Iade: dto.Iade,
                CariVergiNo: string.IsNullOrWhiteSpace(dto.CariVergiNo) ? null : dto.CariVergiNo.Trim(),
                FaturaUid: string.IsNullOrWhiteSpace(dto.FaturaUid) ? null : dto.FaturaUid.Trim(),
                KalanMiktar: null);
        }

        /// <summary>
        /// A missing salesperson code rejects the row. The name falls back to the code only when it
        /// is null, so an empty name stays empty. Every amount, target and remaining value defaults
        /// to zero.
        /// </summary>
        public static TS.PlasiyerTahsilat? ToDomain(this PlasiyerTahsilatDto dto)
        {
            if (string.IsNullOrEmpty(dto.PlasiyerKodu)) return null;

            return new TS.PlasiyerTahsilat(
                PlasiyerKodu: dto.PlasiyerKodu!,
                PlasiyerAdi: dto.PlasiyerAdi ?? dto.PlasiyerKodu!,
                NetSatisTutari: (decimal)(dto.NetSatisTutari ?? 0.0),
                NakitTahsilat: (decimal)(dto.NakitTahsilat ?? 0.0),
                KrediKartiTahsilat: (decimal)(dto.KrediKartiTahsilat ?? 0.0),
                MailOrderTahsilat: (decimal)(dto.MailOrderTahsilat ?? 0.0),
                CekTahsilat: (decimal)(dto.CekTahsilat ?? 0.0),
                SenetTahsilat: (decimal)(dto.SenetTahsilat ?? 0.0),
                NakitKkHedef: (decimal)(dto.NakitKkHedef ?? 0.0),
                CekHedef: (decimal)(dto.CekHedef ?? 0.0),
                SenetHedef: (decimal)(dto.SenetHedef ?? 0.0),
                NakitKkKalan: (decimal)(dto.NakitKkKalan ?? 0.0),
                CekKalan: (decimal)(dto.CekKalan ?? 0.0),
                SenetKalan: (decimal)(dto.SenetKalan ?? 0.0),
      GrupKodu: dto.GrupKodu);
        }

        public static TS.PlasiyerSatisFatura ToDomain(this PlasiyerSatisFaturaDto dto)
        {
            // A blank invoice guid becomes null. This mapper never rejects a row, so TarihGoster
            // can be empty for a blank date. EvrakTip defaults to 1 here, where the other mappers
            // use 0.
            var uid = string.IsNullOrWhiteSpace(dto.FaturaGuid) ? null : dto.FaturaGuid;
            return new TS.PlasiyerSatisFatura(
                FaturaGuid: uid,
                Seri: dto.Seri ?? string.Empty,
                Sira: dto.Sira ?? 0,
                BelgeNo: dto.BelgeNo,
                CariKodu: dto.CariKodu ?? string.Empty,
                CariUnvan: !string.IsNullOrWhiteSpace(dto.CariUnvan) ? dto.CariUnvan : (dto.CariKodu ?? string.Empty),
                TarihGoster: FormatTarih(dto.Tarih),
                EvrakTip: dto.EvrakTip ?? 1,
                NetTutar: (decimal)(dto.NetTutar ?? 0.0));
        }

        /// <summary>
        /// The title falls back to the account code when blank, and the code itself falls back to
        /// empty. Missing type and kind become 0, and PdfDesteklenir becomes false.
        /// </summary>
        public static TS.PlasiyerTahsilatMakbuz ToDomain(this PlasiyerTahsilatMakbuzDto dto) => new(
            CariKodu: dto.CariKodu ?? string.Empty,
            CariUnvan: !string.IsNullOrWhiteSpace(dto.CariUnvan) ? dto.CariUnvan : (dto.CariKodu ?? string.Empty),
            EvrakTip: dto.EvrakTip ?? 0,
            Seri: dto.Seri,
            Sira: dto.Sira ?? 0,
            BelgeNo: dto.BelgeNo,
            Aciklama: dto.Aciklama,
            TarihGoster: FormatTarih(dto.Tarih),
            Cinsi: dto.Cinsi ?? 0,
            Tutar: (decimal)(dto.Tutar ?? 0.0),
            PdfDesteklenir: dto.PdfDesteklenir ?? false);

        /// <summary>
        /// The plate and last-use value are copied positionally without normalisation.
        /// </summary>
        public static TS.PlakaItem ToDomain(this PlakaListDto dto)
            => new(dto.Plaka, dto.SonKullanim);

        /// <summary>
        /// Arguments are passed by position, so their order must match the record's constructor.
        /// Cost, profit and profit percent stay null when absent rather than zero, which keeps "no
        /// cost data" apart from a real zero result.
        /// </summary>
        public static TS.AracRaporSatir ToDomain(this AracRaporSatirDto dto) => new(
            dto.Yil, dto.Ay, dto.Gun, dto.IrsaliyeSayisi, dto.GunSayisi, dto.SatirSayisi,
            (decimal)dto.NetTutar, (decimal)dto.Kdv, (decimal)dto.GenelToplam, (decimal)dto.ToplamMiktar,
            dto.Maliyet is { } m ? (decimal)m : null,
            dto.Kar is { } k ? (decimal)k : null,
            dto.KarYuzde is { } p ? (decimal)p : null);

        /// <summary>
        /// Also positional, but the order differs from the vehicle report: the grand total comes
        /// before quantity and net amount.
        /// </summary>
        public static TS.FiloOzet ToDomain(this FiloOzetDto dto) => new(
            dto.Plaka, dto.IrsaliyeSayisi, dto.SatirSayisi, (decimal)dto.GenelToplam, (decimal)dto.ToplamMiktar, (decimal)dto.NetTutar,
            dto.Maliyet is { } m ? (decimal)m : null,
            dto.Kar is { } k ? (decimal)k : null,
            dto.KarYuzde is { } p ? (decimal)p : null);

        /// <summary>
        /// The summary card carries only the last four digits. The rest is copied as received, with
        /// no blank-to-null step.
        /// </summary>
        public static TS.KrediKartiOzet ToDomain(this KrediKartiOzetDto dto)
            => new(dto.Id, dto.KartFirma, dto.KartBanka, dto.KartSahibi, dto.KartRengiHex, dto.KartOzelligi,
                dto.KartNoSon4, dto.SonKullanmaAy, dto.SonKullanmaYil, dto.KartSemasi, dto.Aciklama);

        /// <summary>
        /// Unlike the summary, the detail record carries the full card number and the security
        /// code. The positional order puts them between the card feature and the card scheme.
        /// </summary>
        public static TS.KrediKartiDetay ToDomain(this KrediKartiDetayDto dto)
            => new(dto.Id, dto.KartFirma, dto.KartBanka, dto.KartSahibi, dto.KartRengiHex, dto.KartOzelligi,
                dto.KartNo, dto.SonKullanmaAy, dto.SonKullanmaYil, dto.Cvv, dto.KartSemasi, dto.Aciklama);

        /// <summary>
        /// Every field, including the test-mode flag and the maximum installment count, is copied
        /// positionally with no defaults.
        /// </summary>
        public static TS.PosBanka ToDomain(this PosBankaDto dto)
            => new(dto.Id, dto.BankaKodu, dto.BankaAdi, dto.Altyapi, dto.Aktif, dto.TestModu, dto.MaxTaksit, dto.LogoUrl, dto.TekCekimVarsayilan);

        /// <summary>
        /// Works in the reverse direction, building the save request for a bank definition. Id sits
        /// after the credentials and gateway URL in the request's positional order, so reordering
        /// the arguments would shift values into the wrong fields.
        /// </summary>
        public static PosBankaUpsertDto ToDto(this TS.PosBankaUpsert d)
            => new(d.BankaKodu, d.BankaAdi, d.Altyapi, d.ClientId, d.StoreKey, d.ApiUser, d.ApiPassword,
                   d.GatewayUrl, d.Id, d.TestModu, d.MaxTaksit, d.Aktif);

        /// <summary>
        /// ExpiresAt goes through ParseUtc, which throws on null or malformed text instead of
        /// returning null.
        /// </summary>
        public static TS.PosOdeme3dBaslatYaniti ToDomain(this PosOdeme3dBaslatYanitDto dto)
            => new(dto.OrderId, dto.Html3dForm, dto.BasariUrl, dto.HataUrl, ParseUtc(dto.ExpiresAt));

        /// <summary>
        /// The request time has no null path, because ParseUtc throws for a missing value. The
        /// service-centre code and name become null when blank.
        /// </summary>
        public static TS.PosOdemeOzet ToDomain(this PosOdemeOzetDto dto)
            => new(dto.OrderId, dto.Durum, dto.BankaKodu, dto.BankaAdi, dto.CariKod, dto.CariUnvan,
                dto.PlasiyerKod, (decimal)dto.Tutar, dto.Taksit, dto.KartSon4, dto.KartTipi,
                ParseUtc(dto.IstekZamani), dto.MikroAktarildi,
                string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
                string.IsNullOrWhiteSpace(dto.SrmrkIsim) ? null : dto.SrmrkIsim);

        /// <summary>
        /// The response and transfer times are checked for null before ParseUtc because that helper
        /// throws on null; the request time is parsed without a check. Service-centre fields and
        /// the card's bank become null when blank.
        /// </summary>
        public static TS.PosOdemeDetay ToDomain(this PosOdemeDetayDto dto)
            => new(dto.OrderId, dto.Durum, dto.Kaynak, dto.BankaPosAyarId, dto.BankaKodu, dto.BankaAdi,
                dto.CariKod, dto.CariUnvan, dto.PlasiyerKod, dto.KullaniciId, dto.MotoMu,
                (decimal)dto.Tutar, dto.Taksit, dto.ParaBirimi, dto.KartSon4, dto.KartTipi,
                dto.BankaAuthCode, dto.BankaTransId, dto.BankaHostRefNum, dto.BankaProcReturnCode,
                dto.BankaResponseMsg, dto.CariHareketId, dto.IadeKaynakOrderId,
                ParseUtc(dto.IstekZamani), dto.CevapZamani is not null ? ParseUtc(dto.CevapZamani) : null,
                dto.MikroAktarildi, dto.MikroMakbuzSeri, dto.MikroMakbuzNo,
                dto.MikroAktarmaZamani is not null ? ParseUtc(dto.MikroAktarmaZamani) : null,
                dto.AyniGunMu,
                string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
                dto.KartBin,
                string.IsNullOrWhiteSpace(dto.SrmrkIsim) ? null : dto.SrmrkIsim,
                string.IsNullOrWhiteSpace(dto.KartBankasi) ? null : dto.KartBankasi);

        /// <summary>
        /// Zaman is parsed strictly into a UTC offset, and the amount is cast to decimal.
        /// Everything else is copied positionally.
        /// </summary>
        public static TS.PosOdemeDurumSorgu ToDomain(this PosOdemeDurumSorguDto dto)
            => new(dto.OrderId, dto.Durum, dto.Mesaj, (decimal)dto.Tutar, dto.Taksit,
                dto.KartSon4, dto.KartTipi, dto.BankaAuthCode, dto.BankaTransId,
                dto.BankaProcReturnCode, ParseUtc(dto.Zaman));

        /// <summary>
        /// Reads the time the same strict way as the status query, and additionally carries the new
        /// refund order id.
        /// </summary>
        public static TS.PosOdemeSonucu ToDomain(this PosOdemeSonucDto dto)
            => new(dto.OrderId, dto.Durum, (decimal)dto.Tutar, dto.Taksit,
                dto.KartSon4, dto.KartTipi, dto.BankaAuthCode, dto.BankaTransId,
                dto.BankaHostRefNum, dto.BankaProcReturnCode, dto.Mesaj,
                ParseUtc(dto.Zaman), dto.YeniIadeOrderId);

        /// <summary>
        /// The period's start and end go through ParseGun, so both a bare date and a full timestamp
        /// are accepted for each.
        /// </summary>
        public static TS.PosOzet ToDomain(this PosOzetDto dto)
            => new(ParseGun(dto.Baslangic), ParseGun(dto.Bitis),
                dto.ToplamSayi, (decimal)dto.ToplamTutar,
                dto.BasariliSayi, (decimal)dto.BasariliTutar,
                dto.MikroBekleyenSayi, (decimal)dto.MikroBekleyenTutar);

        /// <summary>
        /// Paging numbers are copied. A null record list becomes empty, and each record uses the
        /// summary mapper.
        /// </summary>
        public static TS.PosOdemeListesi ToDomain(this PosOdemeListeleResponseDto dto)
            => new(dto.ToplamSayi, dto.Sayfa, dto.SayfaBoyut,
                (dto.Kayitlar ?? new()).Select(k => k.ToDomain()).ToList());

        /// <summary>
        /// The BIN lookup result is copied positionally, including the recognised flag and whether
        /// installments are allowed.
        /// </summary>
        public static TS.PosBinSonuc ToDomain(this PosBinSonucDto dto)
            => new(dto.Bin, dto.Taninan, dto.BankaKod, dto.BankaAd, dto.KartTipi,
                dto.TaksitYapilabilir, dto.LogoUrl);

        /// <summary>
        /// Bakiye stays null when the server omits it. SrmrkAdi becomes null when blank, while
        /// SrmrkKodu passes unchanged.
        /// </summary>
        public static TS.PosCariArama ToDomain(this PosCariAramaDto dto)
            => new(dto.Tip, dto.CariKod, dto.Unvan, dto.SrmrkKodu, dto.GrupKodu, dto.CariDetay,
                dto.Bakiye.HasValue ? (decimal)dto.Bakiye.Value : null,
                string.IsNullOrWhiteSpace(dto.SrmrkAdi) ? null : dto.SrmrkAdi,
                dto.Hareketsiz);

        /// <summary>
        /// Date and time stay as the server sends them. Only the service-centre code and name are
        /// normalised, from blank to null.
        /// </summary>
        public static TS.GecilenKart ToDomain(this GecilenKartDto dto)
            => new(dto.Seri, dto.Sira, dto.Tarih, dto.Zaman, dto.CariKod, dto.CariUnvan, dto.Plasiyer,
                dto.BankaKod, dto.BankaAd, (decimal)dto.Tutar, dto.Taksit, dto.Aciklama,
                dto.AppMakbuzu, dto.OrderId,
                string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
                string.IsNullOrWhiteSpace(dto.SrmrkIsim) ? null : dto.SrmrkIsim);

        /// <summary>
        /// A null card list becomes empty, and the day and totals are copied, with the total amount
        /// cast to decimal.
        /// </summary>
        public static TS.GecilenKartlarYanit ToDomain(this GecilenKartlarYanitDto dto)
            => new(dto.Gun, dto.ToplamAdet, (decimal)dto.ToplamTutar,
                (dto.Kartlar ?? new()).Select(k => k.ToDomain()).ToList());

        /// <summary>
        /// The installment count and the included-commission flag are copied, and the rate is cast
        /// to decimal.
        /// </summary>
        public static TS.PosTaksitDurum ToDomain(this PosTaksitDurumDto dto)
            => new(dto.Taksit, dto.KomisyonDahil, (decimal)dto.Oran);

        /// <summary>
        /// A null installment list becomes empty, and each entry goes through the overload above.
        /// </summary>
        public static TS.PosKomisyonDahilCozum ToDomain(this PosKomisyonDahilCozumDto dto)
            => new(dto.MaxTaksit, dto.Kaynak,
                (dto.Taksitler ?? new()).Select(t => t.ToDomain()).ToList());

        /// <summary>
        /// A null installment list is replaced by an empty one before construction, so the domain
        /// record never receives null for it.
        /// </summary>
        public static TS.PosKomisyonDahilScopeAyar ToDomain(this PosKomisyonDahilScopeAyarDto dto)
            => new(dto.Deger, dto.Ad, dto.Taksitler ?? new(), dto.Configured);

        /// <summary>
        /// The rates become decimals, and every collection defaults to empty when missing,
        /// including Global. Users and accounts each map through their own overloads.
        /// </summary>
        public static TS.PosKomisyonDahilAyarlar ToDomain(this PosKomisyonDahilAyarlarDto dto)
            => new(dto.MaxTaksit,
                (dto.TaksitOranlari ?? new()).Select(o => (decimal)o).ToList(),
                dto.Global ?? new(),
                (dto.Kullanicilar ?? new()).Select(k => k.ToDomain()).ToList(),
                (dto.Cariler ?? new()).Select(c => c.ToDomain()).ToList());

        /// <summary>
        /// The id, name, role and representative code are copied without normalisation.
        /// </summary>
        public static TS.PosKullanici ToDomain(this PosKullaniciDto dto)
            => new(dto.Id, dto.Ad, dto.Rol, dto.TemsilciKodu);

        /// <summary>
        /// ToList turns the domain's installment sequence into a concrete list for the request
        /// record.
        /// </summary>
        public static PosKomisyonDahilUpsertDto ToDto(this TS.PosKomisyonDahilUpsert d)
            => new(d.ScopeTip, d.ScopeDeger, d.Taksitler.ToList(), d.Configured);

        /// <summary>
        /// Text without an offset is read as UTC, and any offset is converted to zero. Null throws
        /// ArgumentNullException and malformed text throws FormatException.
        /// </summary>
        private static DateTimeOffset ParseUtc(string iso)
            => DateTimeOffset.Parse(iso, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);

        /// <summary>
        /// Tries the bare yyyy-MM-dd form first. Anything else is parsed as a full timestamp and
        /// reduced to its UTC calendar day, so 01:00 at +03:00 gives the previous UTC day. Text
        /// that fails both paths throws from ParseUtc.
        /// </summary>
        private static DateOnly ParseGun(string iso)
            => DateOnly.TryParseExact(iso, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out var d) ? d : DateOnly.FromDateTime(ParseUtc(iso).UtcDateTime);

        /// <summary>
        /// Builds the save request for a card by copying every field of the request by name,
        /// including the number and security code.
        /// </summary>
        public static KrediKartiKaydetDto ToDto(this Core.Abstractions.KrediKartiKaydetIstegi istek)
            => new(
                KartFirma: istek.KartFirma,
                KartBanka: istek.KartBanka,
                KartSahibi: istek.KartSahibi,
                KartRengiHex: istek.KartRengiHex,
                KartOzelligi: istek.KartOzelligi,
                KartNo: istek.KartNo,
                SonKullanmaAy: istek.SonKullanmaAy,
                SonKullanmaYil: istek.SonKullanmaYil,
                Cvv: istek.Cvv,
                KartSemasi: istek.KartSemasi,
                Aciklama: istek.Aciklama);

        /// <summary>
        /// A blank date rejects the row. Cost, profit and profit percent stay null when absent, and
        /// the service-centre fields become null when blank.
        /// </summary>
        public static TS.AracIrsaliye? ToDomain(this AracIrsaliyeDto dto)
        {
            var tarih = FormatTarih(dto.Tarih);
            if (string.IsNullOrEmpty(tarih)) return null;
            return new TS.AracIrsaliye(
                Seri: dto.Seri,
                Sira: dto.Sira,
                Tarih: tarih,
                BelgeNo: dto.BelgeNo,
                CariKodu: dto.CariKodu,
                CariUnvan: dto.CariUnvan,
                Plasiyer: dto.Plasiyer,
                GenelToplam: (decimal)dto.GenelToplam,
                ToplamMiktar: (decimal)dto.ToplamMiktar,
                SatirSayisi: dto.SatirSayisi,
                NetTutar: (decimal)dto.NetTutar,
                Maliyet: dto.Maliyet is { } m ? (decimal)m : null,
                Kar: dto.Kar is { } k ? (decimal)k : null,
                KarYuzde: dto.KarYuzde is { } p ? (decimal)p : null,
                SrmrkKodu: string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
                SrmrkIsim: string.IsNullOrWhiteSpace(dto.SrmrkIsim) ? null : dto.SrmrkIsim);
        }

        /// <summary>
        /// A missing code rejects the row, and a blank title falls back to the code. Bakiye is
        /// passed through without conversion or defaulting.
        /// </summary>
        public static TS.MutabakatCari? ToDomain(this MutabakatCariDto dto)
        {
            if (string.IsNullOrEmpty(dto.Kod)) return null;
            return new TS.MutabakatCari(
                Kod: dto.Kod!,
                Unvan: string.IsNullOrWhiteSpace(dto.Unvan) ? dto.Kod! : dto.Unvan!,
                Bakiye: dto.Bakiye);
        }

        /// <summary>
        /// The bank name falls back to the code when blank, and the code falls back to empty.
        /// Missing gross, commission and net become zero.
        /// </summary>
        public static TS.KartTahsilatBanka ToDomain(this KartTahsilatBankaDto dto) => new(
            BankaKod: dto.BankaKod ?? string.Empty,
            BankaAd: !string.IsNullOrWhiteSpace(dto.BankaAd) ? dto.BankaAd! : dto.BankaKod ?? string.Empty,
            Tanimli: dto.Tanimli,
            IslemSayisi: dto.IslemSayisi,
            Brut: (decimal)(dto.Brut ?? 0.0),
            Komisyon: (decimal)(dto.Komisyon ?? 0.0),
            Net: (decimal)(dto.Net ?? 0.0));

        /// <summary>
        /// The transaction and deposit dates stay as raw strings rather than display-formatted
        /// ones. A null bank list becomes empty.
        /// </summary>
        public static TS.KartTahsilatGun ToDomain(this KartTahsilatGunDto dto) => new(
            IslemTarihi: dto.IslemTarihi ?? string.Empty,
            YatisTarihi: dto.YatisTarihi ?? string.Empty,
            Bankalar: (dto.Bankalar ?? new()).Select(b => b.ToDomain()).ToList(),
            BrutToplam: (decimal)(dto.BrutToplam ?? 0.0),
            KomisyonToplam: (decimal)(dto.KomisyonToplam ?? 0.0),
            NetToplam: (decimal)(dto.NetToplam ?? 0.0));

        /// <summary>
        /// The period strings stay raw, and null becomes empty. Bank rows and totals follow the
        /// same defaults as the daily breakdown.
        /// </summary>
        public static TS.KartTahsilatOzet ToDomain(this KartTahsilatOzetDto dto) => new(
            Tip: dto.Tip ?? string.Empty,
            DonemBaslik: dto.DonemBaslik ?? string.Empty,
            Baslangic: dto.Baslangic ?? string.Empty,
            Bitis: dto.Bitis ?? string.Empty,
            Bankalar: (dto.Bankalar ?? new()).Select(b => b.ToDomain()).ToList(),
            BrutToplam: (decimal)(dto.BrutToplam ?? 0.0),
            KomisyonToplam: (decimal)(dto.KomisyonToplam ?? 0.0),
            NetToplam: (decimal)(dto.NetToplam ?? 0.0));

        /// <summary>
        /// Uses the same bank-name fallback as the bank summary. A missing rate becomes zero, and
        /// the installment count is copied as sent.
        /// </summary>
        public static TS.KartMakbuzSatir ToDomain(this KartMakbuzSatirDto dto) => new(
            BankaKod: dto.BankaKod ?? string.Empty,
            BankaAd: !string.IsNullOrWhiteSpace(dto.BankaAd) ? dto.BankaAd! : dto.BankaKod ?? string.Empty,
            Tanimli: dto.Tanimli,
            Taksit: dto.Taksit,
            Oran: (decimal)(dto.Oran ?? 0.0),
            Brut: (decimal)(dto.Brut ?? 0.0),
            Komisyon: (decimal)(dto.Komisyon ?? 0.0),
            Net: (decimal)(dto.Net ?? 0.0),
            Aciklama: dto.Aciklama);

        /// <summary>
        /// The date is formatted as a calendar day. A null line list becomes empty, and the
        /// service-centre fields become null when blank.
        /// </summary>
        public static TS.KartMakbuz ToDomain(this KartMakbuzDto dto) => new(
            Seri: dto.Seri ?? string.Empty,
            Sira: dto.Sira,
            Tarih: FormatTarih(dto.Tarih),
            CariKod: dto.CariKod ?? string.Empty,
            CariUnvan: dto.CariUnvan ?? string.Empty,
            Satirlar: (dto.Satirlar ?? new()).Select(s => s.ToDomain()).ToList(),
            Brut: (decimal)(dto.Brut ?? 0.0),
            Komisyon: (decimal)(dto.Komisyon ?? 0.0),
            Net: (decimal)(dto.Net ?? 0.0),
            SrmrkKodu: string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
            SrmrkIsim: string.IsNullOrWhiteSpace(dto.SrmrkIsim) ? null : dto.SrmrkIsim);

        /// <summary>
        /// Each rate keeps its gap: a null entry stays null instead of becoming zero, so the list
        /// keeps its length and positions. A blank bank name falls back to the code.
        /// </summary>
        public static TS.KomisyonOrani ToDomain(this KomisyonOraniDto dto) => new(
            dto.BankaKod,
            string.IsNullOrWhiteSpace(dto.BankaAd) ? dto.BankaKod : dto.BankaAd,
            (dto.Oranlar ?? new()).Select(o => o.HasValue ? (decimal?)(decimal)o.Value : null).ToList(),
            dto.Sira);

        /// <summary>
        /// The reverse of the mapping above, with the same per-entry null handling, so a round trip
        /// keeps empty positions empty.
        /// </summary>
        public static KomisyonOraniDto ToDto(this MineDor.Core.Models.KomisyonOrani o) => new(
            o.BankaKod, o.BankaAd,
            o.Oranlar.Select(x => x.HasValue ? (double?)(double)x.Value : null).ToList(),
            o.Sira);

        /// <summary>
        /// UrunPrimi falls back to the normal plus ceramic premium only when the server omits it.
        /// For example, UrunPrimi null, NormalPrim 40 and SeramikPrim 10 give 50. Every other
        /// number defaults to zero.
        /// </summary>
        public static TS.PrimPlasiyerOzet ToDomain(this PrimPlasiyerOzetDto dto) => new(
            PlasiyerKodu: dto.PlasiyerKodu ?? string.Empty,
            NetMatrah: (decimal)(dto.NetMatrah ?? 0),
            NormalMatrah: (decimal)(dto.NormalMatrah ?? 0),
            SeramikMatrah: (decimal)(dto.SeramikMatrah ?? 0),
            SatisToplam: (decimal)(dto.SatisToplam ?? 0),
            IadeToplam: (decimal)(dto.IadeToplam ?? 0),
            FiyatFarkiToplam: (decimal)(dto.FiyatFarkiToplam ?? 0),
            NormalPrim: (decimal)(dto.NormalPrim ?? 0),
            SeramikPrim: (decimal)(dto.SeramikPrim ?? 0),
            ToplamPrim: (decimal)(dto.ToplamPrim ?? 0),
            SatirSayisi: dto.SatirSayisi ?? 0,
            GrupAdi: dto.GrupAdi,
            GrupMatrah: (decimal)(dto.GrupMatrah ?? 0),
            PrimOrani: (decimal)(dto.PrimOrani ?? 0),
            YeniSistemMatrah: (decimal)(dto.YeniSistemMatrah ?? 0),
            TahsilatToplam: (decimal)(dto.TahsilatToplam ?? 0),
            TahsilatAdet: dto.TahsilatAdet ?? 0,
            TahsilatPrimi: (decimal)(dto.TahsilatPrimi ?? 0),
            UrunPrimi: (decimal)(dto.UrunPrimi ?? ((dto.NormalPrim ?? 0) + (dto.SeramikPrim ?? 0))));

        /// <summary>
        /// Missing code and name become empty strings, and missing amounts become zero. The three
        /// flags are copied as sent.
        /// </summary>
        public static TS.PrimKalem ToDomain(this PrimKalemDto dto) => new(
            StokKodu: dto.StokKodu ?? string.Empty,
            StokIsim: dto.StokIsim ?? string.Empty,
            Matrah: (decimal)(dto.Matrah ?? 0),
            Miktar: (decimal)(dto.Miktar ?? 0),
            PrimOrani: (decimal)(dto.PrimOrani ?? 0),
            Prim: (decimal)(dto.Prim ?? 0),
            Seramik: dto.Seramik,
            FiyatFarki: dto.FiyatFarki,
            YeniSistem: dto.YeniSistem);

        /// <summary>
        /// A missing type becomes empty, and a missing count or amount becomes zero.
        /// </summary>
        public static TS.PrimTahsilat ToDomain(this PrimTahsilatDto dto) => new(
            Tur: dto.Tur ?? string.Empty,
            Adet: dto.Adet ?? 0,
            Tutar: (decimal)(dto.Tutar ?? 0),
            Prim: (decimal)(dto.Prim ?? 0));

        /// <summary>
        /// A missing summary is replaced by a record with all 19 fields null. The summary mapper
        /// turns that into an empty code and zero amounts, and UrunPrimi becomes 0 + 0. PrimDetay
        /// therefore always has a summary, and missing lists become empty.
        /// </summary>
        public static TS.PrimDetay ToDomain(this PrimDetayDto dto) => new(
            Ozet: (dto.Ozet ?? new PrimPlasiyerOzetDto(null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null)).ToDomain(),
            Kalemler: (dto.Kalemler ?? new()).Select(k => k.ToDomain()).ToList(),
            Tahsilatlar: (dto.Tahsilatlar ?? new()).Select(t => t.ToDomain()).ToList());

        /// <summary>
        /// The last message time is shown as local date and time, and the creation date as a local
        /// day only. Null category, status and preview become empty strings.
        /// </summary>
        public static TS.GeriBildirimOzet ToDomain(this GeriBildirimOzetDto dto) => new(
            Id: dto.Id,
            Kategori: dto.Kategori ?? string.Empty,
            Baslik: dto.Baslik,
            Durum: dto.Durum ?? string.Empty,
            SonMesajOnizleme: dto.SonMesajOnizleme ?? string.Empty,
            SonMesajTarihi: FormatTarihSaat(dto.SonMesajTarihi),
            OlusturmaTarihi: FormatYerelTarih(dto.OlusturmaTarihi),
            OkunmamisSayisi: dto.OkunmamisSayisi,
            GonderenAd: dto.GonderenAd,
            GonderenRol: dto.GonderenRol);

        /// <summary>
        /// The message time is shown as local date and time. Null content becomes empty, and the
        /// developer flag passes unchanged.
        /// </summary>
        public static TS.GeriBildirimMesaj ToDomain(this GeriBildirimMesajDto dto) => new(
            Id: dto.Id,
            GelistiriciMi: dto.GelistiriciMi,
            Icerik: dto.Icerik ?? string.Empty,
            OlusturmaTarihi: FormatTarihSaat(dto.OlusturmaTarihi),
            GonderenAd: dto.GonderenAd);

        /// <summary>
        /// The creation date uses the local-day display. Messages go through the message mapper,
        /// and a missing list becomes empty.
        /// </summary>
        public static TS.GeriBildirimDetay ToDomain(this GeriBildirimDetayDto dto) => new(
            Id: dto.Id,
            Kategori: dto.Kategori ?? string.Empty,
            Baslik: dto.Baslik,
            Durum: dto.Durum ?? string.Empty,
            CihazMeta: dto.CihazMeta,
            OlusturmaTarihi: FormatYerelTarih(dto.OlusturmaTarihi),
            GonderenAd: dto.GonderenAd,
            GonderenRol: dto.GonderenRol,
            Mesajlar: (dto.Mesajlar ?? new()).Select(m => m.ToDomain()).ToList());

        /// <summary>
        /// The image count is clamped to zero or more, so -2 or null gives 0. The name of the
        /// holder being waited on is trimmed and becomes null when blank. The dates pass through
        /// raw.
        /// </summary>
        public static TS.CekSenet ToDomain(this CekSenetDto dto) => new(
            Guid: dto.Guid,
            Tip: dto.Tip ?? 0,
            Sonpoz: dto.Sonpoz ?? 0,
            RefNo: dto.RefNo,
            BelgeNo: dto.BelgeNo,
            Borclu: dto.Borclu,
            Tutar: (decimal)(dto.Tutar ?? 0.0),
            VadeTarihi: dto.VadeTarihi,
            DuzenlemeTarihi: dto.DuzenlemeTarihi,
            SonHareketTarihi: dto.SonHareketTarihi,
            SahipCariKodu: dto.SahipCariKodu,
            SahipCariUnvan: dto.SahipCariUnvan,
            NeredeKodu: dto.NeredeKodu,
            NeredeUnvan: dto.NeredeUnvan,
            KaynakEvrakTip: dto.KaynakEvrakTip,
            KaynakSeri: dto.KaynakSeri,
            KaynakSira: dto.KaynakSira,
            TediyeEvrakTip: dto.TediyeEvrakTip,
            TediyeSeri: dto.TediyeSeri,
            TediyeSira: dto.TediyeSira,
            TeslimBekliyor: dto.TeslimBekliyor,
            TeslimBekleyenAdi: string.IsNullOrWhiteSpace(dto.TeslimBekleyenAdi) ? null : dto.TeslimBekleyenAdi.Trim(),
            GorselSayisi: Math.Max(0, dto.GorselSayisi ?? 0));

        /// <summary>
        /// A blank Id gives null. Otherwise a missing mime becomes empty, a missing size becomes 0,
        /// and the UTC date passes through.
        /// </summary>
        public static TS.CekGorsel? ToDomain(this CekGorselDto dto) =>
            string.IsNullOrWhiteSpace(dto.Id)
                ? null
                : new TS.CekGorsel(dto.Id, dto.Mime ?? string.Empty, dto.Boyut ?? 0L, dto.EklenmeTarihiUtc);

        /// <summary>
        /// A missing Id rejects the entry. The name falls back to the Id only when null, the
        /// category defaults to firma, and a blank preview URL becomes null.
        /// </summary>
        public static TS.Katalog? ToDomain(this KatalogDto dto)
        {
            if (string.IsNullOrEmpty(dto.Id)) return null;
            return new TS.Katalog(
                Id: dto.Id!,
                Ad: dto.Ad ?? dto.Id!,
                Kategori: dto.Kategori ?? "firma",
                Versiyon: dto.Versiyon ?? string.Empty,
                DosyaUrl: dto.DosyaUrl ?? string.Empty,
                BoyutByte: dto.BoyutByte ?? 0,
                OnizlemeUrl: string.IsNullOrWhiteSpace(dto.OnizlemeUrl) ? null : dto.OnizlemeUrl);
        }

        /// <summary>
        /// A missing account code rejects the entry. The title falls back to the code when null, a
        /// blank salesperson name becomes null, and the balance defaults to zero.
        /// </summary>
        public static TS.Firma? ToDomain(this FirmaDto dto)
        {
            if (string.IsNullOrEmpty(dto.CariKod)) return null;
            return new TS.Firma(
                CariKod: dto.CariKod!,
                Unvan: dto.Unvan ?? dto.CariKod!,
                PlasiyerAdi: string.IsNullOrWhiteSpace(dto.PlasiyerAdi) ? null : dto.PlasiyerAdi,
                Bakiye: (decimal)(dto.Bakiye ?? 0.0));
        }

        /// <summary>
        /// A missing centre code rejects the row. Missing debit, credit and balance become zero,
        /// and the idle flag passes unchanged.
        /// </summary>
        public static TS.SorumlulukMerkezi? ToDomain(this SorumlulukMerkeziDto dto)
        {
            if (string.IsNullOrEmpty(dto.SrmrkKodu)) return null;
            return new TS.SorumlulukMerkezi(
                SrmrkKodu: dto.SrmrkKodu!,
                Borc: (decimal)(dto.Borc ?? 0.0),
                Alacak: (decimal)(dto.Alacak ?? 0.0),
                Bakiye: (decimal)(dto.Bakiye ?? 0.0),
                Hareketsiz: dto.Hareketsiz);
        }

        // İskonto oranlarını tutarlardan türetir: brüt = BirimFiyat×Miktar; her oran, önceki
        // iskontolar düşüldükten sonra kalan tutara göre hesaplanır (Sıra1..6).
        // Brüt 0 ya da tüm iskonto tutarları 0 ise DTO'daki ilk dört oran olduğu gibi kullanılır.
        private static decimal[] IskontoOranlariHesapla(FaturaSatirDto dto)
        {
            // For example, BirimFiyat 50 and Miktar 2 give a gross of 100. With Iskonto1Tutar 10
            // and Iskonto2Tutar 9 the rates come out as 10 and 10, not 10 and 9, because the
            // second is taken from the remaining 90.
            var brut = (decimal)(dto.BirimFiyat ?? 0.0) * (decimal)(dto.Miktar ?? 0.0);
            var tutarlar = new[]
            {
                (decimal)(dto.Iskonto1Tutar ?? 0.0),
                (decimal)(dto.Iskonto2Tutar ?? 0.0),
                (decimal)(dto.Iskonto3Tutar ?? 0.0),
                (decimal)(dto.Iskonto4Tutar ?? 0.0),
                (decimal)(dto.Iskonto5Tutar ?? 0.0),
                (decimal)(dto.Iskonto6Tutar ?? 0.0),
            };
            // A zero or negative gross, or no discount amount at all, gives the stored rates
            // instead. Only four rate fields are read, so the fifth and sixth come back as 0.
            if (brut <= 0m || tutarlar.All(t => t == 0m))
                return
                [
                    (decimal)(dto.Iskonto1Oran ?? 0.0),
                    (decimal)(dto.Iskonto2Oran ?? 0.0),
                    (decimal)(dto.Iskonto3Oran ?? 0.0),
                    (decimal)(dto.Iskonto4Oran ?? 0.0),
                    0m,
                    0m,
                ];

            var oranlar = new decimal[6];
            var kalan = brut;
            // Each rate divides by what is left after the earlier discounts. Once the remainder is
            // zero or negative, every later rate is 0, which also avoids dividing by zero.
            for (var i = 0; i < 6; i++)
            {
                oranlar[i] = kalan > 0m ? tutarlar[i] / kalan * 100m : 0m;
                kalan -= tutarlar[i];
            }
            return oranlar;
        }

        public static TS.FaturaSatir ToDomain(this FaturaSatirDto dto)
        {
            // Net falls back to gross minus discount only when NetTutar is null, and the line
            // total falls back to net plus VAT. For example, gross 100, discount 10 and VAT 18
            // with neither total sent give net 90 and total 108.
            var brutTutar = dto.BrutTutar ?? 0.0;
            var iskontoTutar = dto.IskontoToplamTutar ?? 0.0;
            var netTutar = dto.NetTutar ?? (brutTutar - iskontoTutar);
            var kdvTutar = dto.KdvTutar ?? 0.0;
            var oranlar = IskontoOranlariHesapla(dto);

            // Missing stock code and name become "-", and a missing unit becomes "Adet". The
            // price-list name, stamp and quote number are trimmed, with blank becoming null.
            return new TS.FaturaSatir(
                SatirGuid: dto.SatirGuid,
                StokKodu: dto.StokKodu ?? "-",
                Isim: dto.Isim ?? "-",
                Miktar: (decimal)(dto.Miktar ?? 0.0),
                Birim: dto.Birim ?? "Adet",
                BirimFiyat: (decimal)(dto.BirimFiyat ?? 0.0),
                BrutTutar: (decimal)brutTutar,
                IskontoToplamTutar: (decimal)iskontoTutar,
                NetTutar: (decimal)netTutar,
                GenelTutar: (decimal)(dto.GenelTutar ?? (netTutar + kdvTutar)),
                KdvOrani: (decimal)(dto.KdvOrani ?? 0.0),
                KdvTutar: (decimal)kdvTutar,
                Aciklama: dto.Aciklama,
                EvrakTip: dto.EvrakTip,
                Iskonto1Oran: oranlar[0],
                Iskonto2Oran: oranlar[1],
                Iskonto3Oran: oranlar[2],
                Iskonto4Oran: oranlar[3],
                Iskonto5Oran: oranlar[4],
                Iskonto6Oran: oranlar[5],
                FiyatListeNo: dto.FiyatListeNo ?? 0,
                FiyatListeAdi: string.IsNullOrWhiteSpace(dto.FiyatListeAdi) ? null : dto.FiyatListeAdi.Trim(),
                ResimDamga: string.IsNullOrWhiteSpace(dto.ResimDamga) ? null : dto.ResimDamga.Trim(),
                TeklifNo: string.IsNullOrWhiteSpace(dto.TeklifNo) ? null : dto.TeklifNo.Trim());
        }

        /// <summary>
        /// Positional: the period strings come first, then the totals in the record's order, then
        /// the rows, with a missing row list becoming empty.
        /// </summary>
        public static TS.KarZararRapor ToDomain(this KarZararRaporDto dto) => new(
            dto.Baslangic, dto.Bitis,
            (decimal)dto.ToplamNetSatis, (decimal)dto.ToplamNetMaliyet, (decimal)dto.ToplamNetKar,
            (decimal)dto.ToplamNetKarYuzde, dto.ToplamHareketSayisi,
            (decimal)dto.MaliyetsizSatisTutar, dto.MaliyetsizSatisHareketSayisi,
            (decimal)dto.MaliyetsizSatisVarsayilanKarYuzde,
            dto.BeyazKagitHaricFaturaSayisi, dto.BeyazKagitHaricGunSayisi,
            (dto.Satirlar ?? new()).Select(s => s.ToDomain()).ToList());

        /// <summary>
        /// Every nested list defaults to empty, including each version's and each day's user lists.
        /// The e-dispatch, return-pricing and crash sections stay null when the server omits them.
        /// </summary>
        public static TS.Nabiz ToDomain(this NabizDto dto) => new(
            dto.Simdi.ToDomain(),
            new TS.NabizBugun(dto.Bugun.AktifKullanici, dto.Bugun.ToplamCagri, dto.Bugun.HataSayisi),
            (dto.Surumler ?? new()).Select(s => new TS.NabizSurum(s.Surum, s.Kullanici, s.SonAktiviteUtc,
                (s.Kullanicilar ?? new()).Select(u => new TS.NabizSurumKullanici(u.KullaniciId, u.KullaniciAdi, u.AdSoyad, u.Cagri, u.SonAktiviteUtc)).ToList())).ToList(),
            (dto.CokCagrilan ?? new()).Select(e => new TS.NabizEndpoint(e.Method, e.Route, e.Cagri, e.OrtMs, e.MaxMs)).ToList(),
            (dto.Yavas ?? new()).Select(e => new TS.NabizEndpoint(e.Method, e.Route, e.Cagri, e.OrtMs, e.MaxMs)).ToList(),
            (dto.Hatalar ?? new()).Select(h => new TS.NabizHata(h.Method, h.Route, h.StatusCode, h.Adet)).ToList(),
            (dto.Cihazlar ?? new()).Select(c => c.ToDomain()).ToList(),
            (dto.GunlukAktiflik ?? new()).Select(g => new TS.NabizGunluk(g.Gun, g.AktifKullanici, g.ToplamCagri,
                (g.Kullanicilar ?? new()).Select(u => new TS.NabizGunlukKullanici(u.KullaniciId, u.KullaniciAdi, u.AdSoyad, u.Cagri, u.SonAktiviteUtc, u.PollingCagri)).ToList(), g.PollingCagri)).ToList(),
            dto.EIrsaliye is { } ei ? new TS.NabizEIrsaliye(ei.Seri, ei.Bekleyen, ei.YasiAsan, ei.EsikSaat,
                ei.SiradakiSira, ei.EnEskiSaat, ei.SiraUyumsuz, ei.SonGonderimYerel, ei.Bosluk, ei.BarajSira, ei.Otomatik, ei.BoslukEsigi) : null,
            dto.IadeFiyatlama is { } iad ? new TS.NabizIadeFiyatlama(iad.BugunBelge, iad.BugunFiyatlananSatir, iad.BugunFiyatlanmayanSatir,
                iad.AyBelge, iad.AyFiyatlananSatir, iad.AyFiyatlanmayanSatir, iad.BekleyenSatir, iad.BekleyenBelge, iad.KilitliSatir, iad.SonIslemUtc) : null,
            dto.ApiCokme is { } ac ? ac.ToDomain() : null);

        /// <summary>
        /// Crash timestamps and counters are copied as sent. A missing list of recent entries
        /// becomes empty.
        /// </summary>
        public static TS.NabizApiCokme ToDomain(this NabizApiCokmeDto c) => new(
            IzlemeBaslangicUtc: c.IzlemeBaslangicUtc,
            SurecBaslangicUtc: c.SurecBaslangicUtc,
            SonCokmeUtc: c.SonCokmeUtc,
            SonCokmeSebep: c.SonCokmeSebep,
            Son7Gun: c.Son7Gun,
            Son30Gun: c.Son30Gun,
            SonMakineKapanmasiUtc: c.SonMakineKapanmasiUtc,
            MakineKapanmasi30Gun: c.MakineKapanmasi30Gun,
            SonKayitlar: (c.SonKayitlar ?? new()).Select(k => new TS.NabizApiCokmeKaydi(
                k.ZamanUtc, k.ZamanTahmini, k.Tur, k.Sebep, k.CikisKodu, k.Modul, k.Surum, k.CalismaSuresiDk, k.Ayrinti)).ToList(),
            Uyari: c.Uyari);

        /// <summary>
        /// Devices and platform usage each default to an empty list. Entries are built straight
        /// from their transport records, with no extra normalisation.
        /// </summary>
        public static TS.NabizKullaniciCihazlari ToDomain(this NabizKullaniciCihazlariDto c) => new(
            c.KullaniciId, c.KullaniciAdi, c.AdSoyad,
            (c.Cihazlar ?? new()).Select(d => new TS.NabizCihaz(d.TokenId, d.Platform, d.CihazAdi, d.OsSurum, d.SonGuncellemeUtc, d.AppSurum)).ToList(),
            (c.Platformlar ?? new()).Select(p => new TS.NabizPlatformKullanim(p.Platform, p.Cagri, p.SonKullanimUtc, p.AppSurum, p.CihazKaydiVar)).ToList());

        /// <summary>
        /// Flattens the device group to its user list. When the server sends no users, the result
        /// is an empty list rather than null.
        /// </summary>
        public static IReadOnlyList<TS.NabizKullaniciCihazlari> ToDomain(this NabizCihazGrubuDto dto)
            => (dto.Kullanicilar ?? new()).Select(c => c.ToDomain()).ToList();

        /// <summary>
        /// The other party stays null for a conversation that has none. A missing member list
        /// becomes empty, and the dates pass through without display formatting.
        /// </summary>
        public static TS.Konusma ToDomain(this KonusmaDto dto) => new(
            dto.Id,
            dto.Tip,
            dto.Ad,
            dto.OlusturanKullaniciId,
            dto.OlusturmaTarihi,
            dto.SonMesajTarihi,
            dto.SonMesajOnizleme,
            dto.SonMesajGonderenAd,
            dto.OkunmamisSayisi,
            dto.KarsiTaraf?.ToDomain(),
            (dto.Uyeler ?? new()).Select(u => u.ToDomain()).ToList());

        /// <summary>
        /// The online flag and last-seen value are copied as sent, positionally.
        /// </summary>
        public static TS.KonusmaKatilimci ToDomain(this KonusmaKatilimciDto dto) => new(
            dto.KullaniciId,
            dto.KullaniciAdi,
            dto.AdSoyad,
            dto.Rol,
            dto.Online,
            dto.SonGorulme);

        /// <summary>
        /// Every field is copied positionally, including the deleted flag and the raw creation and
        /// edit times.
        /// </summary>
        public static TS.Mesaj ToDomain(this MesajDto dto) => new(
            dto.Id,
            dto.KonusmaId,
            dto.GonderenKullaniciId,
            dto.GonderenAdSoyad,
            dto.Tip,
            dto.Icerik,
            dto.EkUrl,
            dto.EkMime,
            dto.EkBoyut,
            dto.CevapMesajId,
            dto.OlusturmaTarihi,
            dto.DuzenlemeTarihi,
            dto.SilindiMi);

        /// <summary>
        /// A missing message list becomes empty, and the more-available flag drives paging as sent.
        /// </summary>
        public static TS.MesajListesi ToDomain(this MesajListResponseDto dto) => new(
            (dto.Mesajlar ?? new()).Select(m => m.ToDomain()).ToList(),
            dto.DahaVarMi);

        /// <summary>
        /// The same fields as a conversation participant, read from the list of users one can
        /// message.
        /// </summary>
        public static TS.MesajlasilabilirKullanici ToDomain(this MesajlasilabilirKullaniciDto dto) => new(
            dto.Id,
            dto.KullaniciAdi,
            dto.AdSoyad,
            dto.Rol,
            dto.Online,
            dto.SonGorulme);

        /// <summary>
        /// The upload's URL, mime and size are copied positionally.
        /// </summary>
        public static TS.MesajUploadSonucu ToDomain(this MesajUploadResponseDto dto) => new(
            dto.Url,
            dto.Mime,
            dto.Boyut);

        /// <summary>
        /// A missing online-user list becomes empty, and the online count is copied unchanged.
        /// </summary>
        public static TS.NabizSimdi ToDomain(this NabizSimdiDto dto) => new(
            dto.OnlineSayi,
            (dto.Kullanicilar ?? new()).Select(u => new TS.NabizOnlineKullanici(u.KullaniciId, u.KullaniciAdi, u.AdSoyad, u.SonAktiviteUtc)).ToList());

        /// <summary>
        /// All amounts are cast to decimal in the record's positional order; the count stays an
        /// integer.
        /// </summary>
        public static TS.KarZararSatir ToDomain(this KarZararSatirDto dto) => new(
            dto.Etiket,
            (decimal)dto.SatisTutar,
            (decimal)dto.SatisIadeTutar,
            (decimal)dto.NetSatis,
            (decimal)dto.MaliyetTutar,
            (decimal)dto.IadeMaliyetTutar,
            (decimal)dto.NetMaliyet,
            (decimal)dto.NetKar,
            (decimal)dto.NetKarYuzde,
            dto.HareketSayisi);

        /// <summary>
        /// Each total falls back to the sum over the mapped rows when the server omits it. For
        /// example, ToplamTutar null with rows of gross 100 and 50 gives 150. The sums run in
        /// double and are then cast to decimal. The row count falls back to the number of rows.
        /// </summary>
        public static TS.FaturaSatirlar ToDomain(this FaturaSatirlarResponseDto dto)
        {
            var satirlar = dto.Satirlar?.Select(s => s.ToDomain()).ToList() ?? [];
            var satirSayisi = dto.SatirSayisi ?? satirlar.Count;
            var toplamBrut = (decimal)(dto.ToplamTutar ?? satirlar.Sum(s => (double)s.BrutTutar));
            var toplamKdv = (decimal)(dto.ToplamKdv ?? satirlar.Sum(s => (double)s.KdvTutar));
            var genelToplam = (decimal)(dto.GenelToplam ?? satirlar.Sum(s => (double)s.GenelTutar));
            return new TS.FaturaSatirlar(satirSayisi, toplamBrut, toplamKdv, genelToplam, satirlar,
                string.IsNullOrWhiteSpace(dto.BelgeNo) ? null : dto.BelgeNo.Trim(), dto.OrijinalVar, dto.KendiPdfVar, string.IsNullOrWhiteSpace(dto.CariKodu) ? null : dto.CariKodu.Trim(), string.IsNullOrWhiteSpace(dto.CariUnvan) ? null : dto.CariUnvan.Trim(), string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu.Trim(), string.IsNullOrWhiteSpace(dto.SrmrkIsim) ? null : dto.SrmrkIsim.Trim());
        }

        /// <summary>
        /// Balances and amounts are cast to decimal, while the average due date and day difference
        /// are copied as sent.
        /// </summary>
        public static TS.VadeOrtalamaCari ToDomain(this VadeOrtalamaCariDto dto) => new(
            dto.Kod, dto.Unvan, dto.GrupKodu,
            (decimal)dto.NetBakiye, dto.OrtalamaVade, dto.GunFark,
            (decimal)dto.VadesiGecmis, (decimal)dto.VadesiGelecek);

        /// <summary>
        /// The period label and the amount for one period of the due-date calendar.
        /// </summary>
        public static TS.VadeTakvimSatiri ToDomain(this VadeTakvimSatiriDto dto)
            => new(dto.Donem, (decimal)dto.Tutar);

        /// <summary>
        /// The date and due date pass through raw, and only the amount is converted.
        /// </summary>
        public static TS.VadeDetaySatiri ToDomain(this VadeDetaySatiriDto dto)
            => new(dto.Tarih, dto.Tur, (decimal)dto.Tutar, dto.VadeTarihi);

        /// <summary>
        /// A missing row list becomes empty, and each row goes through the overload above.
        /// </summary>
        public static TS.CariVadeDetay ToDomain(this CariVadeDetayDto dto) => new(
            dto.Kod, dto.Unvan, (decimal)dto.NetBakiye, dto.OrtalamaVade,
            (dto.Satirlar ?? new()).Select(s => s.ToDomain()).ToList());

        /// <summary>
        /// The stock code, name and unit are copied positionally.
        /// </summary>
        public static TS.MuadilKalem ToDomain(this MuadilKalemDto dto)
            => new(dto.StoKod, dto.StoIsim, dto.Birim);

        /// <summary>
        /// A missing list of group members becomes empty, and the active flag and note pass
        /// unchanged.
        /// </summary>
        public static TS.MuadilGrup ToDomain(this MuadilGrupDto dto)
            => new(dto.GrupId, dto.GrupAd, dto.Birim, dto.Aktif, dto.NotAciklama,
                (dto.Kalemler ?? new()).Select(k => k.ToDomain()).ToList());

        /// <summary>
        /// Note the positional order here: unit before name, unlike the group member mapper.
        /// </summary>
        public static TS.MuadilOneriUye ToDomain(this MuadilOneriUyeDto dto)
            => new(dto.StoKod, dto.Birim, dto.StoIsim);

        /// <summary>
        /// A missing member list becomes empty, and the unit-mismatch flag and sample unit are
        /// copied as sent.
        /// </summary>
        public static TS.MuadilOneri ToDomain(this MuadilOneriDto dto)
            => new(dto.Anahtar, dto.Baslik, dto.KodSayisi, dto.BirimTutarsiz,
                dto.BirimOrnek, (dto.Uyeler ?? new()).Select(u => u.ToDomain()).ToList());

        /// <summary>
        /// A missing twelve-month history becomes an empty list of doubles. The other figures stay
        /// doubles as well.
        /// </summary>
        public static TS.FabrikaSiparisOnerisiSatir ToDomain(this FabrikaSiparisOnerisiSatirDto dto)
            => new(dto.GrupAnahtari, dto.GrupAd, dto.Birim, dto.BirimTutarsiz,
                dto.AylikOrt, dto.Eldeki, dto.OnayliAcik, dto.NetEldeki,
                dto.OnerilenSiparis, dto.Son12Ay ?? new List<double>());

        /// <summary>
        /// The target month is copied, and a missing row list becomes empty.
        /// </summary>
        public static TS.FabrikaSiparisOnerisiRapor ToDomain(this FabrikaSiparisOnerisiRaporDto dto)
            => new(dto.HedefAy, (dto.Satirlar ?? new()).Select(s => s.ToDomain()).ToList());

        /// <summary>
        /// A blank group name falls back to the group key, so every block entry has a label.
        /// </summary>
        public static TS.FabrikaEngel ToDomain(this FabrikaEngelDto dto)
            => new(dto.GrupAnahtari,
                string.IsNullOrWhiteSpace(dto.GrupAd) ? dto.GrupAnahtari : dto.GrupAd,
                dto.OlusturmaT);

        /// <summary>
        /// The due date is shown as a calendar day, and the creation and delivery times as date and
        /// time. A blank delivery time therefore becomes an empty string, not null. A missing
        /// sequence becomes 0.
        /// </summary>
        public static TS.TahsilatMakbuzOzet ToDomain(this TahsilatMakbuzOzetDto dto) => new(
            Id: dto.Id,
            Tip: dto.Tip,
            CariKod: dto.CariKod,
            CariUnvan: dto.CariUnvan,
            SaticiKodu: dto.SaticiKodu,
            Tutar: (decimal)dto.Tutar,
            Vade: FormatTarih(dto.Vade),
            Seri: dto.Seri,
            Sira: dto.Sira ?? 0,
            Durum: dto.Durum,
            Aciklama: dto.Aciklama,
            OlusturanAdi: dto.OlusturanAdi,
            OlusturmaT: FormatTarihSaat(dto.OlusturmaT),
            TeslimDurumu: dto.TeslimDurumu,
            TeslimAlanAdi: dto.TeslimAlanAdi,
            TeslimT: FormatTarihSaat(dto.TeslimT),
            KalemSayisi: dto.KalemSayisi,
            CekAdet: dto.CekAdet,
            SenetAdet: dto.SenetAdet,
            SrmrkKodu: string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
            Kapatildi: dto.Kapatildi);

        /// <summary>
        /// VadeIso keeps the part before the first T without parsing it, so a full timestamp gives
        /// its date part and a bare date stays as it is. A blank value gives null.
        /// </summary>
        public static TS.TahsilatMakbuzKalem ToDomain(this TahsilatMakbuzKalemDto dto) => new(
            Id: dto.Id,
            Tip: dto.Tip,
            Tutar: (decimal)dto.Tutar,
            Vade: FormatTarih(dto.Vade),
            CekSenetNo: dto.CekSenetNo,
            Banka: dto.Banka,
            Sube: dto.Sube,
            Borclu: dto.Borclu,
            Kesideyeri: dto.Kesideyeri,
            ChaTrefno: dto.ChaTrefno,
            VadeIso: string.IsNullOrWhiteSpace(dto.Vade) ? null : dto.Vade.Split('T')[0]);

        /// <summary>
        /// BaglantiSartiT is null when blank, while OlusturmaT and TeslimT become empty strings in
        /// the same case. The service-centre code passes raw here, and a missing item list becomes
        /// empty.
        /// </summary>
        public static TS.TahsilatMakbuzDetay ToDomain(this TahsilatMakbuzDetayDto dto) => new(
            Id: dto.Id,
            Tip: dto.Tip,
            CariKod: dto.CariKod,
            CariUnvan: dto.CariUnvan,
            SaticiKodu: dto.SaticiKodu,
            Tutar: (decimal)dto.Tutar,
            Vade: FormatTarih(dto.Vade),
            Seri: dto.Seri,
            Sira: dto.Sira ?? 0,
            Durum: dto.Durum,
            Aciklama: dto.Aciklama,
            OlusturanAdi: dto.OlusturanAdi,
            OlusturmaT: FormatTarihSaat(dto.OlusturmaT),
            TeslimDurumu: dto.TeslimDurumu,
            TeslimAlanAdi: dto.TeslimAlanAdi,
            TeslimT: FormatTarihSaat(dto.TeslimT),
            SrmrkKodu: dto.SrmrkKodu,
            CekSenetNo: dto.CekSenetNo,
            Banka: dto.Banka,
            Sube: dto.Sube,
            Borclu: dto.Borclu,
            Kesideyeri: dto.Kesideyeri,
            ChaTrefno: dto.ChaTrefno,
            KalemSayisi: dto.KalemSayisi,
            CekAdet: dto.CekAdet,
            SenetAdet: dto.SenetAdet,
            Kalemler: (dto.Kalemler ?? new()).Select(k => k.ToDomain()).ToList(),
            Kapatildi: dto.Kapatildi,
            BaglantiSarti: string.IsNullOrWhiteSpace(dto.BaglantiSarti) ? null : dto.BaglantiSarti,
            BaglantiSartiYazanAdi: string.IsNullOrWhiteSpace(dto.BaglantiSartiYazanAdi) ? null : dto.BaglantiSartiYazanAdi,
            BaglantiSartiT: string.IsNullOrWhiteSpace(dto.BaglantiSartiT) ? null : FormatTarihSaat(dto.BaglantiSartiT),
            CariNot: string.IsNullOrWhiteSpace(dto.CariNot) ? null : dto.CariNot);

        /// <summary>
        /// The paging numbers are copied, and a missing record list becomes empty.
        /// </summary>
        public static TS.TahsilatMakbuzListe ToDomain(this TahsilatMakbuzListeYanitDto dto) => new(
            dto.ToplamSayi,
            dto.Sayfa,
            dto.SayfaBoyut,
            (dto.Kayitlar ?? new()).Select(k => k.ToDomain()).ToList());

        /// <summary>
        /// The id, series and sequence of the new receipt are copied, and the amount is cast to
        /// decimal.
        /// </summary>
        public static TS.TahsilatMakbuzOlusturYaniti ToDomain(this TahsilatMakbuzOlusturYanitDto dto) => new(
            Id: dto.Id,
            Seri: dto.Seri,
            Sira: dto.Sira,
            CariKod: dto.CariKod,
            Tip: dto.Tip,
            Tutar: (decimal)dto.Tutar,
            Mesaj: dto.Mesaj);

        /// <summary>
        /// The success flag, status and message are copied positionally.
        /// </summary>
        public static TS.TahsilatMakbuzIslemSonucu ToDomain(this TahsilatMakbuzIslemSonucDto dto)
            => new(dto.Basarili, dto.Durum, dto.Mesaj);

        /// <summary>
        /// Like the operation result, but it also carries the condition text.
        /// </summary>
        public static TS.CariBaglantiSartiSonucu ToDomain(this CariBaglantiSartiYanitDto dto)
            => new(dto.Basarili, dto.Durum, dto.Mesaj, dto.Metin);

        /// <summary>
        /// A missing time becomes empty, a missing user id becomes 0, and a missing action becomes
        /// empty.
        /// </summary>
        public static TS.BaglantiSartiEkleyenKaydi ToDomain(this CariBaglantiSartiKayitDto dto)
            => new(dto.Zaman ?? string.Empty, dto.KullaniciId ?? 0, dto.KullaniciAdi, dto.AdSoyad, dto.Rol, dto.Islem ?? string.Empty);

        /// <summary>
        /// All money values are cast to decimal in the record's positional order; the counts stay
        /// integers.
        /// </summary>
        public static TS.KasaDurum ToDomain(this KasaDurumDto dto) => new(
            dto.OlusturanId, dto.OlusturanAdi,
            (decimal)dto.Nakit, dto.CekAdet, (decimal)dto.CekTutar,
            dto.SenetAdet, (decimal)dto.SenetTutar, (decimal)dto.MasrafToplam,
            (decimal)dto.NetNakit, (decimal)dto.TeslimToplam, (decimal)dto.DevirToplam);

        /// <summary>
        /// A missing own-cash section is replaced by an all-zero record, so Benim is never null.
        /// Plasiyerler stays null when absent rather than becoming empty.
        /// </summary>
        public static TS.KasaOzet ToDomain(this KasaOzetDto dto) => new(
            Benim: (dto.Benim ?? new KasaDurumDto(0, null, 0, 0, 0, 0, 0, 0, 0, 0, 0)).ToDomain(),
            Plasiyerler: dto.Plasiyerler?.Select(p => p.ToDomain()).ToList());

        /// <summary>
        /// The entry time is shown as date and time, while the expense date is shown as a day only.
        /// </summary>
        public static TS.Masraf ToDomain(this MasrafDto dto) => new(
            dto.Id, (decimal)dto.Tutar, dto.Aciklama, FormatTarihSaat(dto.Tarih), dto.Kategori,
            FormatTarih(dto.MasrafTarihi));

        /// <summary>
        /// The total is cast to decimal, and a missing record list becomes empty.
        /// </summary>
        public static TS.MasrafListe ToDomain(this MasrafListeDto dto) => new(
            (decimal)dto.Toplam,
            (dto.Kayitlar ?? new()).Select(m => m.ToDomain()).ToList());

        /// <summary>
        /// The date is shown as a calendar day. The service-centre code, account code and method
        /// become null when blank.
        /// </summary>
        public static TS.KasaHareket ToDomain(this KasaHareketDto dto) => new(
            dto.Tip, dto.Id, FormatTarih(dto.Tarih), dto.Baslik, (decimal)dto.Tutar, dto.Yon, dto.MakbuzTip, dto.Kategori, dto.CariUnvan,
            string.IsNullOrWhiteSpace(dto.SrmrkKodu) ? null : dto.SrmrkKodu,
            string.IsNullOrWhiteSpace(dto.CariKod) ? null : dto.CariKod,
            string.IsNullOrWhiteSpace(dto.Yontem) ? null : dto.Yontem);

        /// <summary>
        /// The closing time is shown as date and time. The counts stay integers, and every money
        /// field becomes decimal.
        /// </summary>
        public static TS.KapatmaOzet ToDomain(this KapatmaOzetDto dto) => new(
            dto.Id, dto.KullaniciId, dto.KullaniciAdi, dto.KapatanId, dto.KapatanAdi,
            FormatTarihSaat(dto.KapatmaT),
            (decimal)dto.NakitToplam, dto.CekAdet, (decimal)dto.CekToplam,
            dto.SenetAdet, (decimal)dto.SenetToplam, (decimal)dto.MasrafToplam,
            (decimal)dto.NetNakit, (decimal)dto.TeslimToplam, (decimal)dto.DevirToplam);

        /// <summary>
        /// A missing summary becomes an all-zero cash state. Missing movement and closing lists
        /// become empty.
        /// </summary>
        public static TS.KasaDefteri ToDomain(this KasaDefteriDto dto) => new(
            dto.KullaniciId, dto.KullaniciAdi,
            (dto.Ozet ?? new KasaDurumDto(0, null, 0, 0, 0, 0, 0, 0, 0, 0, 0)).ToDomain(),
            (dto.Hareketler ?? new()).Select(h => h.ToDomain()).ToList(),
            (dto.Kapatmalar ?? new()).Select(k => k.ToDomain()).ToList());

        /// <summary>
        /// A missing summary becomes a placeholder with an empty closing time, which
        /// FormatTarihSaat turns into an empty display string.
        /// </summary>
        public static TS.KapatmaDetay ToDomain(this KapatmaDetayDto dto) => new(
            (dto.Ozet ?? new KapatmaOzetDto(0, 0, null, 0, null, "", 0, 0, 0, 0, 0, 0, 0, 0, 0)).ToDomain(),
            (dto.Hareketler ?? new()).Select(h => h.ToDomain()).ToList());

        /// <summary>
        /// Unlike the vehicle dispatch mapper, this one never rejects a row. A blank date leaves
        /// Tarih empty, and OlusturmaT uses the date-time display.
        /// </summary>
        public static TS.Irsaliye ToDomain(this IrsaliyeDto dto) => new(
            Id: dto.Id,
            Seri: dto.Seri,
            Sira: dto.Sira,
            Tarih: FormatTarih(dto.Tarih),
            CariKodu: dto.CariKodu,
            CariUnvan: dto.CariUnvan,
            SrmrkKodu: dto.SrmrkKodu,
            SrmrkIsim: dto.SrmrkIsim,
            Plasiyer: dto.Plasiyer,
            DepoNo: dto.DepoNo,
            Aciklama: dto.Aciklama,
            SatirSayisi: dto.SatirSayisi,
            ToplamTutar: (decimal)dto.ToplamTutar,
            Durum: dto.Durum,
            Faturalandi: dto.Faturalandi,
            Kilitli: dto.Kilitli,
            OlusturanAdi: dto.OlusturanAdi,
            OlusturmaT: FormatTarihSaat(dto.OlusturmaT));

        /// <summary>
        /// A blank Uid becomes null. The quantities and amounts are cast to decimal, and the source
        /// order key passes unchanged.
        /// </summary>
        public static TS.IrsaliyeKalemSatir ToDomain(this IrsaliyeKalemSatirDto dto) => new(
            Uid: string.IsNullOrWhiteSpace(dto.Uid) ? null : dto.Uid,
            SatirNo: dto.SatirNo,
            StokKodu: dto.StokKodu,
            StokIsim: dto.StokIsim,
            BirimAdi: dto.BirimAdi,
            Miktar: (decimal)dto.Miktar,
            BirimFiyat: (decimal)dto.BirimFiyat,
            Tutar: (decimal)dto.Tutar,
            IskontoTutar: (decimal)dto.IskontoTutar,
            KdvTutar: (decimal)dto.KdvTutar,
            KdvOrani: (decimal)dto.KdvOrani,
            SatirToplam: (decimal)dto.SatirToplam,
            Aciklama: dto.Aciklama,
            Faturalandi: dto.Faturalandi,
            Kilitli: dto.Kilitli,
            SiparistenMi: dto.SiparistenMi,
            KaynakSeri: dto.KaynakSeri,
            KaynakSira: dto.KaynakSira,
            KaynakSatirNo: dto.KaynakSatirNo);

        /// <summary>
        /// A missing line list becomes empty, and each line goes through the overload above.
        /// </summary>
        public static TS.IrsaliyeKalemler ToDomain(this IrsaliyeKalemlerResponseDto dto) => new(
            Baslik: dto.Baslik?.ToDomain()!,
            Satirlar: (dto.Satirlar ?? new()).Select(s => s.ToDomain()).ToList());

        /// <summary>
        /// The new dispatch note's key and line count are copied, and the grand total is cast to
        /// decimal.
        /// </summary>
        public static TS.IrsaliyeOlusturYaniti ToDomain(this IrsaliyeOlusturYanitDto dto) => new(
            Id: dto.Id,
            Seri: dto.Seri,
            Sira: dto.Sira,
            SatirSayisi: dto.SatirSayisi,
            GenelToplam: (decimal)dto.GenelToplam);

        /// <summary>
        /// The cancel flag and sequence are copied as sent.
        /// </summary>
        public static TS.IrsaliyeIptalYaniti ToDomain(this IrsaliyeIptalYanitDto dto) => new(
            Iptal: dto.Iptal,
            Sira: dto.Sira);

        /// <summary>
        /// The level, period and filters pass unchanged, the totals become decimal, and a missing
        /// row list becomes empty.
        /// </summary>
        public static TS.KarZararKirilim ToDomain(this KarZararKirilimDto dto) => new(
            dto.Seviye,
            dto.Baslangic,
            dto.Bitis,
            dto.Plasiyer,
            dto.Cari,
            (decimal)dto.ToplamNetSatis,
            (decimal)dto.ToplamNetMaliyet,
            (decimal)dto.ToplamNetKar,
            (decimal)dto.ToplamNetKarYuzde,
            dto.ToplamHareketSayisi,
            (dto.Satirlar ?? new()).Select(s => s.ToDomain()).ToList());

        /// <summary>
        /// The date is shown as a calendar day. The invoice key fields pass unchanged so a row can
        /// be traced back to its document.
        /// </summary>
        public static TS.KarZararKirilimSatir ToDomain(this KarZararKirilimSatirDto dto) => new(
            dto.Anahtar,
            dto.Etiket,
            dto.AltEtiket,
            (decimal)dto.NetSatis,
            (decimal)dto.NetMaliyet,
            (decimal)dto.NetKar,
            (decimal)dto.NetKarYuzde,
            dto.HareketSayisi,
            dto.Seri,
            dto.Sira,
            FormatTarih(dto.Tarih),
            dto.FaturaGuid);

        /// <summary>
        /// The document date is shown as a calendar day. The amount and currency stay as sent.
        /// </summary>
        public static TS.GelenBelge ToDomain(this GelenBelgeDto dto) => new(
            dto.Uuid, dto.BelgeTuru, dto.BelgeNo, dto.FaturaTipi, dto.FaturaTuru,
            dto.GonderenVkn, dto.GonderenUnvan, FormatTarih(dto.BelgeTarihi),
            dto.Tutar, dto.DovizKodu, dto.KalemSayisi, dto.CariKod, dto.CariUnvan);

        /// <summary>
        /// A missing document list becomes empty. The count of documents that could not be
        /// summarised is copied.
        /// </summary>
        public static TS.GelenBelgeListesi ToDomain(this GelenBelgeListeYanitiDto dto) => new(
            (dto.Belgeler ?? new()).Select(b => b.ToDomain()).ToList(), dto.OzetlenemeyenSayisi);

        /// <summary>
        /// Unlike the incoming-document mapper, Tarih passes through raw, without display
        /// formatting.
        /// </summary>
        public static TS.EBelge ToDomain(this EBelgeDto dto) => new(
            dto.Uuid, dto.BelgeNo, dto.Seri, dto.Sira, dto.Tarih, dto.CariKod, dto.CariUnvan, dto.Tutar, dto.Yon, dto.BelgeTuru);

        /// <summary>
        /// A missing document list becomes empty, and the limit-exceeded flag is copied.
        /// </summary>
        public static TS.EBelgeListesi ToDomain(this EBelgeListeDto dto) => new(
            (dto.Belgeler ?? new()).Select(b => b.ToDomain()).ToList(), dto.SinirAsildi);

        /// <summary>
        /// Seviye defaults to plasiyer. Cost, profit and previous-period figures stay null when
        /// absent, so a hidden profit is not shown as zero. The previous period's bounds are shown
        /// as calendar days.
        /// </summary>
        public static TS.SatisAnaliziSonuc ToDomain(this SatisAnaliziDto dto) => new(
            Seviye: dto.Seviye ?? "plasiyer",
            Baslangic: dto.Baslangic ?? string.Empty,
            Bitis: dto.Bitis ?? string.Empty,
            ToplamCiroKdvHaric: (decimal)(dto.ToplamCiroKdvHaric ?? 0),
            ToplamCiroKdvDahil: (decimal)(dto.ToplamCiroKdvDahil ?? 0),
            ToplamIadeKdvHaric: (decimal)(dto.ToplamIadeKdvHaric ?? 0),
            ToplamMaliyetliCiro: dto.ToplamMaliyetliCiro is { } mc ? (decimal)mc : null,
            ToplamMaliyet: dto.ToplamMaliyet is { } tm ? (decimal)tm : null,
            ToplamKar: dto.ToplamKar is { } tk ? (decimal)tk : null,
            ToplamKarYuzde: dto.ToplamKarYuzde is { } tky ? (decimal)tky : null,
            ToplamBelgeSayisi: dto.ToplamBelgeSayisi ?? 0,
            ToplamSatirSayisi: dto.ToplamSatirSayisi ?? 0,
            GrupSayisi: dto.GrupSayisi ?? 0,
            KarGoruntulenebilir: dto.KarGoruntulenebilir,
            OncekiCiroKdvHaric: dto.OncekiCiroKdvHaric is { } oc ? (decimal)oc : null,
            OncekiKar: dto.OncekiKar is { } ok ? (decimal)ok : null,
            OncekiBelgeSayisi: dto.OncekiBelgeSayisi,
            Satirlar: (dto.Satirlar ?? new()).Select(s => s.ToDomain()).ToList(),
            OncekiBaslangic: FormatTarih(dto.OncekiBaslangic),
            OncekiBitis: FormatTarih(dto.OncekiBitis));

        /// <summary>
        /// The key and label default to empty. Profit figures stay null when absent, and the row's
        /// date is shown as a calendar day.
        /// </summary>
        public static TS.SatisAnaliziSatir ToDomain(this SatisAnaliziSatirDto dto) => new(
            Anahtar: dto.Anahtar ?? string.Empty,
            Etiket: dto.Etiket ?? string.Empty,
            AltEtiket: dto.AltEtiket,
            CiroKdvHaric: (decimal)(dto.CiroKdvHaric ?? 0),
            CiroKdvDahil: (decimal)(dto.CiroKdvDahil ?? 0),
            IadeKdvHaric: (decimal)(dto.IadeKdvHaric ?? 0),
            MaliyetliCiro: dto.MaliyetliCiro is { } sm ? (decimal)sm : null,
            Maliyet: dto.Maliyet is { } sa ? (decimal)sa : null,
            Kar: dto.Kar is { } sk ? (decimal)sk : null,
            KarYuzde: dto.KarYuzde is { } sky ? (decimal)sky : null,
            BelgeSayisi: dto.BelgeSayisi ?? 0,
            SatirSayisi: dto.SatirSayisi ?? 0,
            Seri: dto.Seri,
            Sira: dto.Sira,
            Tarih: FormatTarih(dto.Tarih),
            FaturaGuid: dto.FaturaGuid,
            Iade: dto.Iade);

        /// <summary>
        /// Blank salesperson codes are removed, and every missing list becomes empty. The coverage
        /// percentages default to zero.
        /// </summary>
        public static TS.SatisAnaliziFiltreler ToDomain(this SatisAnaliziFiltrelerDto dto) => new(
            Plasiyerler: dto.Plasiyerler?.Where(p => !string.IsNullOrWhiteSpace(p)).ToList() ?? [],
            AnaGruplar: dto.AnaGruplar?.Select(o => o.ToDomain()).ToList() ?? [],
            Markalar: dto.Markalar?.Select(o => o.ToDomain()).ToList() ?? [],
            AnaGrupKapsamYuzde: dto.AnaGrupKapsamYuzde ?? 0,
            MarkaKapsamYuzde: dto.MarkaKapsamYuzde ?? 0);

        /// <summary>
        /// A missing value becomes empty, a blank label falls back to that value, and a missing
        /// stock count becomes zero.
        /// </summary>
        public static TS.SatisAnaliziFiltreSecenegi ToDomain(this SatisAnaliziFiltreSecenegiDto dto)
        {
            var secilen = dto.Deger ?? string.Empty;
            return new TS.SatisAnaliziFiltreSecenegi(
                secilen,
                string.IsNullOrWhiteSpace(dto.Etiket) ? secilen : dto.Etiket,
                dto.StokSayisi ?? 0);
        }
    }
}
