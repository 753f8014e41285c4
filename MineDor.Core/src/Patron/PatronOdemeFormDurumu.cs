/*
 * Holds the UI-free state of the payment entry form: an immutable OdemeFormu that each setter
 * replaces through a with-expression after cutting text to the field's limit, plus a Degisti event
 * for the view. Validation always goes through PatronOdemeKurallari.OdemeFormuDogrula, the same
 * call behind Tamam. Missing fields and the rule message stay hidden until the first save attempt
 * sets Denendi; after that every edit revalidates. KaydetAsync sends a valid form to EkleAsync
 * once; while saving, after success or after Dispose it returns true without doing anything, and
 * Dispose cancels an in-flight save so it ends silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Core.Patron;

/// <summary>
/// PatronOdemeFormDialog'ın durumu: form alanları, doğrulama ve kayıt.
/// </summary>
public sealed class PatronOdemeFormDurumu : IDisposable
{
    /// <summary>
    /// Digit limit passed to TutarGirdi.Normalle for the amount text.
    /// </summary>
    public const int TutarTamHane = 13;

    private readonly IOdemePlaniRepository _repository;
    private readonly Func<Exception, string> _hataMetni;
    private readonly CancellationTokenSource _omur = new();
    private bool _kapandi;

    public PatronOdemeFormDurumu(
        IOdemePlaniRepository repository,
        PatronOdemeOnerileri? oneriler = null,
        Func<Exception, string>? hataMetni = null)
    {
        ArgumentNullException.ThrowIfNull(repository);
        _repository = repository;
        Oneriler = oneriler ?? PatronOdemeOnerileri.Bos;
        _hataMetni = hataMetni ?? (ex => ex.Message);
    }

    /// <summary>
    /// Never mutated; FormuGuncelle compares old and new by record value equality to skip needless
    /// notifications.
    /// </summary>
    public OdemeFormu Form { get; private set; } = new(null, "", null, "", null, "", "", "", "");

    public PatronOdemeOnerileri Oneriler { get; }

    public bool Kaydediliyor { get; private set; }

    public bool Basarili { get; private set; }

    public string? Hata { get; private set; }

    private HashSet<OdemeFormAlani> _eksikler = new();

    public IReadOnlySet<OdemeFormAlani> Eksikler => _eksikler;

    public string? KuralMesaji { get; private set; }

    public bool Denendi { get; private set; }

    /// <summary>Gönder butonu etkinliği — sayfa ile aynı kural (tek fonksiyon).</summary>
    public bool Tamam => PatronOdemeKurallari.OdemeFormuDogrula(Form) is OdemeFormSonucu.Gecerli;

    public event EventHandler? Degisti;

    /// <summary>
    /// A field is marked only after a save attempt, so a fresh form shows no missing fields.
    /// </summary>
    public bool EksikMi(OdemeFormAlani alan) => Denendi && _eksikler.Contains(alan);

    /// <summary>Eksik alanların etiketli, sabit sırada dökümü; yoksa null.</summary>
    public string? EksikMetni
    {
        get
        {
            if (!Denendi || _eksikler.Count <= 0)
            {
                return null;
            }

            // Sorted by the enum's numeric value, so the text keeps the same order whatever the
            // set's internal order.
            var etiketler = _eksikler.OrderBy(a => (int)a).Select(AlanEtiketi);
            return "Eksik alan: " + string.Join(", ", etiketler);
        }
    }

    public static string AlanEtiketi(OdemeFormAlani alan) => alan switch
    {
        OdemeFormAlani.Vade => "Vade",
        OdemeFormAlani.Alacakli => "Alacaklı",
        OdemeFormAlani.EvrakTuru => "Evrak türü",
        OdemeFormAlani.Tutar => "Tutar",
        _ => alan.ToString(),
    };

    public void VadeSec(string iso) => FormuGuncelle(f => f with { Vade = iso });

    /// <summary>
    /// Capped at 200 characters; Kes turns null into an empty string.
    /// </summary>
    public void AlacakliDegis(string metin) =>
        FormuGuncelle(f => f with { Alacakli = Kes(metin, 200) });

    public void EvrakSec(OdemeEvrakTuru tur) => FormuGuncelle(f => f with { EvrakTuru = tur });

    public void TutarDegis(string metin) =>
        FormuGuncelle(f => f with { TutarHam = TutarGirdi.Normalle(metin, TutarTamHane) });

    public void DovizSec(string kod) => FormuGuncelle(f => f with { DovizKodu = kod });

    public void BankaDegis(string metin) =>
        FormuGuncelle(f => f with { Banka = Kes(metin, 100) });

    public void BelgeNoDegis(string metin) =>
        FormuGuncelle(f => f with { BelgeNo = Kes(metin, 50) });

    public void BorcluFirmaDegis(string metin) =>
        FormuGuncelle(f => f with { BorcluFirma = Kes(metin, 50) });

    public void AciklamaDegis(string metin) =>
        FormuGuncelle(f => f with { Aciklama = Kes(metin, 500) });

    public void HatayiKapat()
    {
        if (Hata is null)
        {
            return;
        }

        Hata = null;
        Bildir();
    }

    /// <summary>
    /// Gönder: form geçerliyse ödemeyi ekler; geçersizse istek hiç gönderilmez
    /// ve eksik alanlar işaretlenir.
    /// </summary>
    public async Task<bool> KaydetAsync()
    {
        // False is returned only when validation fails; success and a server error both return
        // true, so callers check Basarili and Hata.
        if (_kapandi || Kaydediliyor || Basarili)
        {
            return true;
        }

        var sonuc = PatronOdemeKurallari.OdemeFormuDogrula(Form);
        if (sonuc is not OdemeFormSonucu.Gecerli gecerli)
        {
            // Set before reflecting, so EksikMi and EksikMetni start showing the missing fields.
            Denendi = true;
            DogrulamayiYansit(sonuc);
            Bildir();
            return false;
        }

        Denendi = true;
        // The form is valid, so earlier marks and the rule message are cleared.
        _eksikler = new HashSet<OdemeFormAlani>();
        KuralMesaji = null;
        Kaydediliyor = true;
        Hata = null;
        Bildir();
        // Dispose cancels this token and makes the await below end in the silent catch.
        var ct = _omur.Token;
        try
        {
            await _repository.EkleAsync(gecerli.Odeme, ct).ConfigureAwait(true);
            Kaydediliyor = false;
            // Basarili makes every later KaydetAsync return at once, so the payment is not added
            // twice.
            Basarili = true;
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
            // Dialog kapandı — kapalı dialog'a hata gösterilmez.
            Kaydediliyor = false;
            // No Bildir after Dispose; the view is gone.
            return true;
        }
        catch (Exception ex)
        {
            Kaydediliyor = false;
            // Same rule as the removed-list state: OdemePlaniHatasi text is shown as it is, and
            // anything else goes through _hataMetni.
            Hata = ex is OdemePlaniHatasi ? ex.Message : _hataMetni(ex);
        }

        Bildir();
        return true;
    }

    public void Dispose()
    {
        if (_kapandi)
        {
            return;
        }

        _kapandi = true;
        _omur.Cancel();
        _omur.Dispose();
    }

    private void FormuGuncelle(Func<OdemeFormu, OdemeFormu> degis)
    {
        var yeni = degis(Form);
        // An unchanged form raises no event, for example when typing past a limit cuts the text
        // back to the same value.
        if (Equals(yeni, Form))
        {
            return;
        }

        Form = yeni;
        // After the first attempt the marks update live, so a field clears as soon as it becomes
        // valid.
        if (Denendi)
        {
            DogrulamayiYansit(PatronOdemeKurallari.OdemeFormuDogrula(yeni));
        }

        Bildir();
    }

    private void DogrulamayiYansit(OdemeFormSonucu sonuc)
    {
        // A fresh set is built rather than changing the one Eksikler handed out.
        if (sonuc is OdemeFormSonucu.Gecersiz red)
        {
            var eksikler = new HashSet<OdemeFormAlani>();
            foreach (var alan in red.Alanlar)
            {
                eksikler.Add(alan);
            }

            _eksikler = eksikler;
            KuralMesaji = red.Mesaj;
        }
        else
        {
            _eksikler = new HashSet<OdemeFormAlani>();
            KuralMesaji = null;
        }
    }

    private static string Kes(string? metin, int sinir)
    {
        var g = metin ?? string.Empty;
        // With sinir 200, a 250-character text keeps its first 200 characters; shorter text is
        // returned unchanged.
        return g.Length <= sinir ? g : g[..sinir];
    }

    private void Bildir() => Degisti?.Invoke(this, EventArgs.Empty);
}
