/*
 * Turns payment-plan data into values the XAML binds to, in two parts. OdemeSatiriGorunumu.Kur
 * maps a list row, either a month header or a payment item, to a fixed set of texts, brushes and
 * widths. PatronOdemeFormViewModel sits in front of a PatronOdemeFormDurumu. Its getters read the
 * state's Form, its setters call the matching change method, and every Degisti event raises a
 * change for all properties. The amount field is the exception: it keeps its own formatted display
 * string, because it is reformatted as the user types.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Bir ödeme satırının sunuma çevrilmiş hâli. XAML yalnız bunları koyar.
/// </summary>
public sealed class OdemeSatiriGorunumu
{
    /// <summary>
    /// These defaults cover the fields a row kind does not set. A header row, for example, keeps an
    /// empty Gun and Tutar and a GunGenisligi of 46.
    /// </summary>
    public string Metin { get; private init; } = string.Empty;
    public Brush MetinFircasi { get; private init; } = PatronFircalari.Birincil;
    public string OkGlifi { get; private init; } = string.Empty;
    public string Gun { get; private init; } = string.Empty;
    public Brush GunFircasi { get; private init; } = PatronFircalari.Birincil;
    public double GunGenisligi { get; private init; } = 46;
    public string AltMetin { get; private init; } = string.Empty;
    public string Tutar { get; private init; } = string.Empty;
    public Brush TutarFircasi { get; private init; } = PatronFircalari.Birincil;
    public string Rozet { get; private init; } = string.Empty;
    public Brush RozetRengi { get; private init; } = PatronFircalari.Ikincil;

    /// <summary>Satırın anahtarı — ay başlığında aç/kapa buna göre.</summary>
    public string Anahtar { get; }
    public bool BaslikMi { get; private init; }
    public bool KalemMi { get; private init; }
    public PatronOdemeKalemi? Kalem { get; private init; }

    /// <summary>
    /// The constructor is private, so instances come only from Kur. Anahtar is fixed at
    /// construction.
    /// </summary>
    private OdemeSatiriGorunumu(string anahtar)
    {
        Anahtar = anahtar;
    }

    /// <summary>
    /// Kur switches on the row's subtype. A header takes its key from the month, and an item takes
    /// its key from the payment.
    /// </summary>
    public static OdemeSatiriGorunumu Kur(OdemeListeSatiri satir)
    {
        switch (satir)
        {
            case OdemeListeSatiri.Baslik baslik:
                var ay = baslik.Ay;
                return new OdemeSatiriGorunumu(ay.Anahtar)
                {
                    BaslikMi = true,
                    Metin = PatronOdemeKurallari.OdemeAyBasligi(ay),
                    MetinFircasi = ay.Anahtar == "gecmis" ? PatronFircalari.Kirmizi : PatronFircalari.Birincil,
                    OkGlifi = baslik.Acik ? "\uE70E" : "\uE70D",
                };
            case OdemeListeSatiri.Kalem kalem:
                var odeme = kalem.Odeme;
                // For an item in the "gecmis" bucket, the day text turns red and the day column
                // widens from 46 to 82.
                var kutuda = kalem.Kova == "gecmis";
                return new OdemeSatiriGorunumu(odeme.Anahtar)
                {
                    KalemMi = true,
                    Kalem = odeme,
                    Gun = PatronOdemeKurallari.OdemeGunMetni(odeme, kalem.Kova),
                    GunFircasi = kutuda ? PatronFircalari.Kirmizi : PatronFircalari.Birincil,
                    GunGenisligi = kutuda ? 82 : 46,
                    Metin = odeme.Alacakli,
                    AltMetin = PatronOdemeKurallari.OdemeKalemAltMetni(odeme),
                    Tutar = PatronOdemeKurallari.OdemeTutarMetni(odeme),
                    TutarFircasi = odeme.Tl ? PatronFircalari.Birincil : PatronFircalari.Amber,
                    Rozet = PatronOdemeKurallari.OdemeRozeti(odeme) ?? string.Empty,
                    RozetRengi = PatronOdemeKodlari.MikroMu(odeme.Kaynak) ? PatronFircalari.Yesil : PatronFircalari.Ikincil,
                };
            // Any other row subtype throws, so a new subtype must be handled here.
            default:
                throw new InvalidOperationException("Bilinmeyen ödeme satırı.");
        }
    }

    public bool RozetGorunur => Rozet.Length > 0;

    public override string ToString() => KalemMi ? $"{Gun} · {Metin} · {Tutar}" : Metin;
}

/// <summary>
/// Yeni ödeme ekranı. Durumu <see cref="PatronOdemeFormDurumu"/> tutar.
/// </summary>
public sealed class PatronOdemeFormViewModel : ObservableObject, IDisposable
{
    private readonly PatronOdemeFormDurumu _durum;
    /// <summary>
    /// Holds the amount exactly as it is shown, after TutarGirdi formatting. The setter compares
    /// against it to tell typing from deleting.
    /// </summary>
    private string _tutarGosterim = string.Empty;

    public PatronOdemeFormViewModel(
        IOdemePlaniRepository repository,
        PatronOdemeOnerileri oneriler)
    {
        _durum = new PatronOdemeFormDurumu(repository, oneriler, ApiHata.Mesaj);
        _durum.Degisti += delegate
        {
            OnPropertyChanged(string.Empty);
        };
    }

    public PatronOdemeFormDurumu Durum => _durum;
    public string Baslik => "Yeni ödeme";

    public DateTimeOffset? Vade
    {
        // Vade is stored as a string and parsed with the invariant culture. A missing or
        // unparsable value returns null, which leaves the date picker empty.
        get => _durum.Form.Vade is { } t && DateOnly.TryParse(t, System.Globalization.CultureInfo.InvariantCulture, out var d)
            ? new DateTimeOffset(d.ToDateTime(TimeOnly.MinValue))
            : null;
        set
        {
            // Clearing the picker sends null, which is ignored, so the stored date stays.
            if (value is { } v)
            {
                // Writes the yyyy-MM-dd invariant form, which is the same form the getter parses.
                _durum.VadeSec(DateOnly.FromDateTime(v.Date).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
            }
        }
    }

    public string Alacakli
    {
        get => _durum.Form.Alacakli;
        set => _durum.AlacakliDegis(value);
    }

    public string Tutar
    {
        get => _tutarGosterim;
        set
        {
            // The edit counts as a deletion when the new text is shorter than the shown text.
            // TutarGirdi.Yaz gets this flag along with the limit 13.
            var silindi = (value ?? string.Empty).Length < _tutarGosterim.Length;
            var bicimli = TutarGirdi.Yaz(value, silindi, 13);
            _tutarGosterim = bicimli;
            _durum.TutarDegis(bicimli);
            // Tutar is raised only when formatting changed what was typed, so the box is pushed to
            // show the formatted text.
            if (bicimli != value)
            {
                OnPropertyChanged(nameof(Tutar));
            }
        }
    }

    public string Banka
    {
        get => _durum.Form.Banka;
        set => _durum.BankaDegis(value);
    }

    public string BelgeNo
    {
        get => _durum.Form.BelgeNo;
        set => _durum.BelgeNoDegis(value);
    }

    public string BorcluFirma
    {
        get => _durum.Form.BorcluFirma;
        set => _durum.BorcluFirmaDegis(value);
    }

    public string Aciklama
    {
        get => _durum.Form.Aciklama;
        set => _durum.AciklamaDegis(value);
    }

    // ── birini seçin cipleri ──
    public IReadOnlyList<CipGorunumu> EvrakCipleri =>
        Enum.GetValues<OdemeEvrakTuru>()
            .Select(t => new CipGorunumu(t.ToString(), PatronOdemeKodlari.Etiket(t), _durum.Form.EvrakTuru == t))
            .ToList();

    /// <summary>
    /// A null entry in OdemeDovizleri stands for TL. Its key and label are "TL", and it is selected
    /// while DovizKodu is null. DovizSec maps "TL" back to null.
    /// </summary>
    public IReadOnlyList<CipGorunumu> DovizCipleri =>
        PatronOdemeKurallari.OdemeDovizleri
            .Select(k => new CipGorunumu(k ?? "TL", k ?? "TL", _durum.Form.DovizKodu == k))
            .ToList();

    /// <summary>
    /// With no currency code, the prefix falls back to ₺.
    /// </summary>
    public string TutarOnEki => _durum.Form.DovizKodu ?? "₺";

    public string DovizNotu => _durum.Form.DovizKodu is { } d
        ? $"Dövizli ödeme planın ₺ toplamlarına katılmaz; tutarı {d} olarak yazılır."
        : string.Empty;

    public bool DovizNotuGorunur => DovizNotu.Length > 0;

    /// <summary>
    /// Otomatik tamamlama: banka ve firma önerileri.
    /// </summary>
    public IReadOnlyList<string> BankaOnerileri =>
        PatronOdemeKurallari.OneriSuz(_durum.Oneriler.Bankalar, _durum.Form.Banka, 8);

    public IReadOnlyList<string> FirmaOnerileri =>
        PatronOdemeKurallari.OneriSuz(_durum.Oneriler.BorcluFirmalar, _durum.Form.BorcluFirma, 8);

    /// <summary>
    /// Each missing-field flag drives a red brush below; a field that is not missing uses the
    /// neutral or input-border brush.
    /// </summary>
    public bool VadeEksik => _durum.EksikMi(OdemeFormAlani.Vade);
    public bool AlacakliEksik => _durum.EksikMi(OdemeFormAlani.Alacakli);
    public bool EvrakEksik => _durum.EksikMi(OdemeFormAlani.EvrakTuru);
    public bool TutarEksik => _durum.EksikMi(OdemeFormAlani.Tutar);

    public Brush EvrakBaslikFircasi => EvrakEksik ? PatronFircalari.Kirmizi : PatronFircalari.Ikincil;
    public Brush AlacakliKenarFircasi => AlacakliEksik ? PatronFircalari.Kirmizi : TemaFircalari.GirdiKenar;
    public Brush TutarKenarFircasi => TutarEksik ? PatronFircalari.Kirmizi : TemaFircalari.GirdiKenar;

    public string EksikMetni => _durum.EksikMetni ?? string.Empty;
    public bool EksikGorunur => EksikMetni.Length > 0;
    public string KuralMesaji => _durum.KuralMesaji ?? string.Empty;
    public bool KuralMesajiGorunur => KuralMesaji.Length > 0;

    /// <summary>Tam doluyken durum rengini görür — eksik varsa nötr kalır.</summary>
    public Brush KaydetFircasi => _durum.Tamam ? PatronFircalari.Yesil : PatronFircalari.NotrZemin;

    public bool Kaydediliyor => _durum.Kaydediliyor;
    public bool KaydetEtkin => !_durum.Kaydediliyor;
    public bool Basarili => _durum.Basarili;
    public string? Hata => _durum.Hata;

    public void EvrakSec(string anahtar)
    {
        // Enum.TryParse also accepts numeric strings. IsDefined drops any number that is not a
        // declared member, so a key such as "99" selects nothing.
        if (Enum.TryParse<OdemeEvrakTuru>(anahtar, out var t) && Enum.IsDefined(t))
        {
            _durum.EvrakSec(t);
        }
    }

    /// <summary>
    /// "TL" maps back to a null currency code, matching the chips built in DovizCipleri.
    /// </summary>
    public void DovizSec(string anahtar) => _durum.DovizSec(anahtar == "TL" ? null : anahtar);

    /// <summary>
    /// The bool result comes straight from the state's KaydetAsync.
    /// </summary>
    public Task<bool> KaydetAsync() => _durum.KaydetAsync();

    public void HatayiKapat() => _durum.HatayiKapat();

    public void Dispose() => _durum.Dispose();
}
