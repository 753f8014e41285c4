using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Fiyatlandırma ekranının görünüm modeli.
/// </summary>
public sealed partial class FiyatlandirmaViewModel : ObservableObject
{
    /// <summary>
    /// İade referansı kontrolünün dönüş değeri.
    /// </summary>
    public sealed record IadeReferansSonucu(bool Basarili, string Hata);

    /// <summary>
    /// İade fatura adaylarını listeleme sonucunun dönüş değeri.
    /// </summary>
    public sealed record IadeAdayListesi(
        bool Basarili, string Hata,
        MineDor.Api.Client.Dtos.IadeFaturaAdaylariYanitDto? Yanit);

    /// <summary>
    /// Teklif adaylarını listeleme sonucunun dönüş değeri.
    /// </summary>
    public sealed record TeklifAdayListesi(
        bool Basarili, string Hata,
        MineDor.Api.Client.Dtos.TeklifAdaylariYanitDto? Yanit);

    /// <summary>Teklif seçildiğinde bağla/yükle sonucu.</summary>
    public sealed record TeklifBaglaSonucu(bool Basarili, string Hata);

    /// <summary>
    /// İade fiyat aktarım planının dönüş değeri: plan, önizleme satırları,
    /// farklı fiyat sayısı ve atlanan satırların metni.
    /// </summary>
    public sealed record IadeFiyatPlaniSonucu(
        bool Basarili, string? Hata,
        MineDor.Core.Util.IadeFiyatAktarimi.Plan Plan,
        IReadOnlyList<string> Onizleme, int FarkliSayisi, string? AtlananMetni)
    {
        /// <summary>
        /// A failed result still carries the empty plan and an empty preview array rather than
        /// nulls, so callers can read Plan and Onizleme without null checks and only need to look
        /// at Basarili and Hata.
        /// </summary>
        public static IadeFiyatPlaniSonucu Basarisiz(string hata)
            => new(false, hata, MineDor.Core.Util.IadeFiyatAktarimi.Plan.Bos,
                   Array.Empty<string>(), 0, null);

        /// <summary>
        /// A successful result with nothing to transfer. It is one shared instance, which is fine
        /// because records and an empty array cannot be changed.
        /// </summary>
        public static IadeFiyatPlaniSonucu Bos { get; } =
            new(true, null, MineDor.Core.Util.IadeFiyatAktarimi.Plan.Bos,
                Array.Empty<string>(), 0, null);
    }

    // Türkçe sayı biçimlendirme kültürü.
    private static readonly System.Globalization.CultureInfo Tr =
        System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Appends one "label: name  ·  time" line to the list, trimming the name.
    /// </summary>
    private static void AktorSatiriEkle(string etiket, string? kim, string zamanIso,
        List<string> liste)
    {
        // A null or blank actor adds nothing, so no label ever appears with an empty name.
        if (string.IsNullOrWhiteSpace(kim)) return;
        // If the formatted time comes back empty, the line ends after the name without the
        // separator.
        var z = ZamanTr(zamanIso);
        liste.Add(z.Length > 0
            ? $"{etiket}: {kim!.Trim()}  ·  {z}"
            : $"{etiket}: {kim!.Trim()}");
    }

    /// <summary>
    /// GİB numarası sorgusu için art arda bekleme süreleri çizelgesi.
    /// </summary>
    private static readonly TimeSpan[] GibNumaraNobetCizelgesi =
    {
        TimeSpan.FromSeconds(20), TimeSpan.FromSeconds(20), TimeSpan.FromSeconds(20),
        TimeSpan.FromSeconds(40), TimeSpan.FromSeconds(40),
        TimeSpan.FromSeconds(60), TimeSpan.FromSeconds(60), TimeSpan.FromSeconds(60),
    };
}
