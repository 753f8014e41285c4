using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Toplu iskontonun fiyat listesi kuralları: bir marka grubunun kalemlerine seçilen listenin
/// brüt fiyatını ve/veya iskonto kademelerini yazma planı. Ağız başı fiyatlı kalemler ve dolap
/// setine dahil lavabolar plana girmez. WinUI'ye bağlı değildir.
/// </summary>
public static class TopluIskontoListe
{
    /// <summary>
    /// Plana giren bir kalem: stok adı (marka eşleşmesi), hariç tutma bayrakları, güncel birim
    /// fiyat ve fiyat listeleri (null: listeler henüz gelmedi; boş: stokun listesi yok).
    /// </summary>
    public sealed record Satir(
        string StokIsim,
        bool AgizBasiFiyatli,
        decimal BirimFiyat,
        IReadOnlyList<StokFiyatListe>? Listeler,
        bool SetLavabosu);

    /// <summary>
    /// Kullanıcının kararı: marka ön ekleri, kademeler (İskonto 1 boşsa null) ve seçilen liste
    /// (null: fiyat değişmez).
    /// </summary>
    public sealed record Karar(IReadOnlyList<string> OnEkler, decimal? Isk1, decimal Isk2, decimal Isk3, int? ListeNo)
    {
        /// <summary>Herhangi bir kademe girildiyse kademeler yazılır; hepsi boşsa mevcut iskonto kalır.</summary>
        public bool IskontoYazilir => Isk1 is not null || Isk2 > 0m || Isk3 > 0m;
    }

    public enum Eylem { Atla, Yazilir }

    /// <summary>Bir kalemin planı; <see cref="BrutFiyat"/> null ise fiyat değişmez.</summary>
    public sealed record SatirPlani(Eylem Eylem, decimal? BrutFiyat);

    /// <summary>
    /// Plan: kalemlerle aynı sırada satır planları, yazılan kalem sayısı, fiyatı değişen kalem
    /// sayısı, seçilen listede fiyatı olmayan kalem sayısı, seçilen listenin adı ve plandan hariç
    /// tutulan kalem sayısı.
    /// </summary>
    public sealed record Plan(
        IReadOnlyList<SatirPlani> Satirlar,
        int Yazilan,
        int FiyatiDegisen,
        int ListesizKalan,
        string? ListeAdi,
        int HaricTutulan);

    /// <summary>Diyalogdaki liste seçeneği: kaç hedef kalem şu an bu listenin fiyatında.</summary>
    public sealed record Secenek(int ListeNo, string ListeAdi, bool InsertMi, int Mevcut);

    /// <summary>
    /// Marka grubunun liste durumu: bölüm gösterilecek mi, listesi henüz gelmeyen kalem sayısı,
    /// seçenekler ve güncel fiyatların özeti.
    /// </summary>
    public sealed class Durum
    {
        private readonly IReadOnlyList<Satir> _hedefler;

        internal Durum(IReadOnlyList<Satir> hedefler, IReadOnlyList<Secenek> secenekler, int bekleyen, string? mevcutOzeti)
        {
            _hedefler = hedefler;
            Secenekler = secenekler;
            Bekleyen = bekleyen;
            MevcutOzeti = mevcutOzeti;
        }

        public IReadOnlyList<Secenek> Secenekler { get; }

        /// <summary>Fiyat listesi henüz gelmeyen hedef kalem sayısı.</summary>
        public int Bekleyen { get; }

        public string? MevcutOzeti { get; }

        /// <summary>Seçilecek liste ya da beklenen liste varsa bölüm gösterilir.</summary>
        public bool BolumVar => Secenekler.Count > 0 || Bekleyen > 0;

        /// <summary>Bu listede fiyatı olmayan hedef kalem sayısı.</summary>
        public int Eksik(Secenek secenek) =>
            _hedefler.Count(s => ListeFiyati(s, secenek.ListeNo) is null);
    }

    /// <summary>Ön eklerden birinin markasına giren ve hariç tutulmayan kalemlerin liste durumu.</summary>
    public static Durum DurumHesapla(IReadOnlyList<Satir> satirlar, IReadOnlyList<string> onEkler)
    {
        var hedefler = satirlar.Where(s => Hedef(s, onEkler)).ToList();
        var bekleyen = hedefler.Count(s => s.Listeler is null);
        var secenekler = hedefler
            .Where(s => s.Listeler is not null)
            .SelectMany(s => StokFiyatListe.Secilebilir(s.Listeler!))
            .GroupBy(l => l.ListeNo)
            .Select(g => new Secenek(
                g.Key,
                g.First().GosterimAdi,
                g.First().InsertMi,
                hedefler.Count(s => s.Listeler is not null && StokFiyatListe.Eslesen(s.Listeler, s.BirimFiyat)?.ListeNo == g.Key)))
            // Insert lists form their own block after the others; within a block by list number.
            .OrderBy(s => s.InsertMi)
            .ThenBy(s => s.ListeNo)
            .ToList();

        string? ozet = null;
        var mevcutlar = secenekler.Where(s => s.Mevcut > 0).ToList();
        if (mevcutlar.Count > 0)
            ozet = "şu an: " + string.Join(", ", mevcutlar.Select(s => $"{s.ListeAdi} ({s.Mevcut})"));
        return new Durum(hedefler, secenekler, bekleyen, ozet);
    }

    /// <summary>
    /// Her kalem için plan: hedef kalemde seçilen listenin fiyatı varsa yazılır; yoksa yalnız
    /// kademeler yazılacaksa fiyat dokunulmadan yazılır, aksi hâlde atlanır.
    /// </summary>
    public static Plan PlanKur(IReadOnlyList<Satir> satirlar, Karar karar)
    {
        var planlar = new List<SatirPlani>(satirlar.Count);
        int yazilan = 0, fiyatiDegisen = 0, listesiz = 0, haric = 0;
        string? listeAdi = null;
        foreach (var s in satirlar)
        {
            if (!MarkadaMi(s, karar.OnEkler))
            {
                planlar.Add(new SatirPlani(Eylem.Atla, null));
                continue;
            }
            if (s.AgizBasiFiyatli || s.SetLavabosu)
            {
                haric++;
                planlar.Add(new SatirPlani(Eylem.Atla, null));
                continue;
            }

            decimal? brut = null;
            if (karar.ListeNo is int no)
            {
                brut = ListeFiyati(s, no);
                if (brut is null) listesiz++;
                else listeAdi ??= s.Listeler!.First(l => l.ListeNo == no).GosterimAdi;
            }

            if (brut is null && !karar.IskontoYazilir)
            {
                planlar.Add(new SatirPlani(Eylem.Atla, null));
                continue;
            }

            yazilan++;
            if (brut is { } b && Math.Abs(b - s.BirimFiyat) >= 0.005m) fiyatiDegisen++;
            planlar.Add(new SatirPlani(Eylem.Yazilir, brut));
        }
        return new Plan(planlar, yazilan, fiyatiDegisen, listesiz, listeAdi, haric);
    }

    /// <summary>Uygulama sonrası bilgi mesajı.</summary>
    public static string Mesaj(string grupEtiketi, Karar karar, Plan plan)
    {
        if (plan.Yazilan == 0)
        {
            return plan.ListesizKalan > 0
                ? $"{grupEtiketi}: seçilen listede fiyatı olan kalem yok — hiçbir kaleme yazılmadı."
                : $"{grupEtiketi}: yazılacak kalem yok.";
        }

        var parcalar = new List<string>();
        if (karar.IskontoYazilir)
        {
            var kademeler = new[] { karar.Isk1 ?? 0m, karar.Isk2, karar.Isk3 }
                .Where(o => o > 0m).Select(FiyatlamaKurallari.TrToText).ToList();
            parcalar.Add(kademeler.Count == 0 ? "iskonto sıfırlandı" : "iskonto %" + string.Join("+", kademeler));
        }
        if (plan.ListeAdi is not null)
            parcalar.Add($"{plan.ListeAdi} fiyatı ({plan.FiyatiDegisen} kalemde fiyat değişti)");

        var mesaj = $"{grupEtiketi}: {plan.Yazilan} kaleme {string.Join(" ve ", parcalar)} yazıldı.";
        if (plan.ListesizKalan > 0)
            mesaj += $" {plan.ListesizKalan} kalemin bu listede fiyatı yok.";
        if (plan.HaricTutulan > 0)
            mesaj += $" {plan.HaricTutulan} kalem (ağız başı fiyatlı / set lavabosu) hariç tutuldu.";
        return mesaj;
    }

    private static bool Hedef(Satir s, IReadOnlyList<string> onEkler) =>
        MarkadaMi(s, onEkler) && !s.AgizBasiFiyatli && !s.SetLavabosu;

    /// <summary>Stok adının ilk kelimesi ön eklerden biriyle (Türkçe normalize) aynı.</summary>
    private static bool MarkadaMi(Satir s, IReadOnlyList<string> onEkler)
    {
        var ilk = TurkceArama.Normalize((s.StokIsim ?? string.Empty).Trim().Split(' ', 2)[0]);
        return ilk.Length > 0 && onEkler.Any(o => TurkceArama.Normalize(o) == ilk);
    }

    /// <summary>Kalemin verilen listedeki TL brüt fiyatı; liste yoksa ya da fiyatı 0 ise null.</summary>
    private static decimal? ListeFiyati(Satir s, int listeNo)
    {
        var fiyat = s.Listeler?.FirstOrDefault(l => l.ListeNo == listeNo && l.DovizCinsi == 0)?.BrutFiyat ?? 0m;
        return fiyat > 0m ? fiyat : null;
    }
}

/// <summary>
/// Toplu iskonto diyaloğundaki liste seçeneği: başlık, alt satır, bu listede fiyatı olmayan
/// kalem sayısı ve kalemlerin şu an bu listede olup olmadığı.
/// </summary>
public sealed record TopluListeSecenekGoruntu(int? ListeNo, string Baslik, string Alt, int Eksik, bool Mevcut = false)
{
    public string EksikMetni => Eksik > 0 ? $"{Eksik} kalemde fiyat yok" : string.Empty;
    public bool EksikVar => Eksik > 0;
    public bool AltVar => !string.IsNullOrWhiteSpace(Alt);
}
