using MineDor.Core.Models;

namespace MineDor.Core.Patron
{
    // ── Satır Modeli ───────────────────────────────────────────────────────
    // Dökümdeki her satır bir DokumSatiri. GrupSatiri bir ödeme grubunun
    // başlığını temsil eder; KalemSatiri tek bir çek veya senet kalemidir.
    public abstract record DokumSatiri(int Derinlik, string Yol)
    {
        // ── Yaprak — tek bir çek veya senet kağıdı ─────────────────────────
        public sealed record KalemSatiri(int Derinlik, string Yol,
            PatronCekSenetKalemi Kalem) : DokumSatiri(Derinlik, Yol);

        // ── Düğüm — grubu ve açık/kapalı durumunu taşıyan grup satırı ──────
        public sealed record GrupSatiri(int Derinlik, string Yol,
            OdemeGrubu Grup, bool Acik) : DokumSatiri(Derinlik, Yol);
    }
}
