using System;
using System.Collections.Generic;
using System.Linq;
using MineDor.Core.Util;

namespace MineDor.Core.Models
{
    /// <summary>
    /// Tahsilat makbuzu kaydının detay görünümü.
    /// </summary>
    /// <param name="Id">Tekil kayıt anahtarı.</param>
    /// <param name="Tip">Tahsilat türü (<see cref="TahsilatMakbuzTip"/>).</param>
    /// <param name="CariKod">Cari kodu.</param>
    /// <param name="CariUnvan">Cari ünvanı; boş olabilir.</param>
    /// <param name="SaticiKodu">Satıcı kodu.</param>
    /// <param name="Tutar">Ödeme tutarı.</param>
    /// <param name="Vade">Vade metni; yoksa boş.</param>
    /// <param name="Seri">Fiş serisi.</param>
    /// <param name="Sira">Fiş sırası.</param>
    /// <param name="Durum">Durum metni: IPTAL / MIKRODA_YOK / boş.</param>
    /// <param name="Aciklama">Açıklama.</param>
    /// <param name="OlusturanAdi">Oluşturan personel adı.</param>
    /// <param name="OlusturmaT">Oluşturma tarihi metni.</param>
    /// <param name="TeslimDurumu">Teslim durumu metni: TESLIM_EDILDI veya boş.</param>
    /// <param name="TeslimAlanAdi">Teslim alan kişi metni.</param>
    /// <param name="TeslimT">Teslim tarihi metni.</param>
    /// <param name="SrmrkKodu">Eski cari kodu.</param>
    /// <param name="CekSenetNo">Çek/Senet numarası.</param>
    /// <param name="Banka">Banka.</param>
    /// <param name="Sube">Şube.</param>
    /// <param name="Borclu">Borçlu.</param>
    /// <param name="Kesideyeri">Keşideyeri.</param>
    /// <param name="ChaTrefno">CHA fiş numarası.</param>
    /// <param name="KalemSayisi">Fiş kalem sayısı (tek ödemede 1, toplu fişte kalem adedi).</param>
    /// <param name="CekAdet">Fiş içindeki çek adedi.</param>
    /// <param name="SenetAdet">Fiş içindeki senet adedi.</param>
    /// <param name="Kalemler">Fiş kalemleri; yoksa null.</param>
    /// <param name="BaglantiSarti">Bağlantı şartı metni; yoksa boş.</param>
    /// <param name="BaglantiSartiYazanAdi">Bağlantı şartını yazan kişi; yoksa boş.</param>
    /// <param name="BaglantiSartiT">Yazılma tarihi metni; yoksa boş.</param>
    /// <param name="CariNot">Cari notu; yoksa boş.</param>
    /// <param name="Kapatildi">Kapatma kaydı yazılmış mı.</param>
    public sealed record TahsilatMakbuzDetay(
        long Id,
        int Tip,
        string CariKod,
        string CariUnvan,
        string SaticiKodu,
        decimal Tutar,
        string Vade,
        string Seri,
        int Sira,
        string Durum,
        string Aciklama,
        string OlusturanAdi,
        string OlusturmaT,
        string TeslimDurumu,
        string TeslimAlanAdi,
        string TeslimT,
        string SrmrkKodu,
        string CekSenetNo,
        string Banka,
        string Sube,
        string Borclu,
        string Kesideyeri,
        string ChaTrefno,
        int KalemSayisi = 1,
        int CekAdet = 0,
        int SenetAdet = 0,
        IReadOnlyList<TahsilatMakbuzKalem>? Kalemler = null,
        bool Kapatildi = false,
        string? BaglantiSarti = null,
        string? BaglantiSartiYazanAdi = null,
        string? BaglantiSartiT = null,
        string? CariNot = null)
    {
        /// <summary>Tip kodunun ekran etiketi (bkz. <see cref="TahsilatMakbuzTip"/>).</summary>
        public string TipEtiket => TahsilatMakbuzTip.Etiket(Tip);

        /// <summary>Tutarın gösterim metni.</summary>
        public string FormatlanmisTutar => MakbuzFormat.Para(Tutar);

        /// <summary>Durum <c>IPTAL</c> mi.</summary>
        public bool Iptal => string.Equals(Durum, "IPTAL", StringComparison.OrdinalIgnoreCase);

        /// <summary>Durum <c>MIKRODA_YOK</c> mu.</summary>
        public bool MikrodaYok => string.Equals(Durum, "MIKRODA_YOK", StringComparison.OrdinalIgnoreCase);

        /// <summary>Teslim edilmiş mi (TESLIM_EDILDI).</summary>
        public bool TeslimEdildi => string.Equals(TeslimDurumu, "TESLIM_EDILDI", StringComparison.OrdinalIgnoreCase);

        /// <summary>Nakit ödeme (Tip = 0) mi.</summary>
        public bool NakitMi => Tip == 0;

        /// <summary>Listede gösterilecek ad: GR belgesinde eski kod, diğerlerinde başlık.</summary>
        public string GosterimAdi => GrMu ? SrmrkKodu : Baslik;

        /// <summary>Ünvan boş değilse ünvan, aksi halde cari kod.</summary>
        public string Baslik => string.IsNullOrWhiteSpace(CariUnvan) ? CariKod : CariUnvan;

        /// <summary>GR belgesi mi.</summary>
        public bool GrMu => GrCari.BelgeMi(CariKod, SrmrkKodu);

        /// <summary>Tek ödemede etiketin kendisi, toplu fişte kalem dağılımı.</summary>
        public string TipMetni => KalemSayisi <= 1
            ? TipEtiket
            : MakbuzFormat.KalemDagilim(CekAdet, SenetAdet, KalemSayisi);

        /// <summary>Fiş kalemlerinden Tip = 0 olmayanlar.</summary>
        public IReadOnlyList<TahsilatMakbuzKalem> Enstrumanlar => (Kalemler ?? Array.Empty<TahsilatMakbuzKalem>())
            .Where(k => k.Tip != 0).ToList();

        /// <summary>Gösterilecek çek/senet kalemi var mı.</summary>
        public bool EnstrumanListeVar => Enstrumanlar.Count > 0;
    }
}
