using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Bir gözlenen listenin bir dilimini yeni satırlarla uzlaştırır: anahtarı tutan eski satır
/// örneği yerinde kalır (taşınır), yenisi eklenir, karşılığı kalmayan eski satır silinir. Dilimin
/// dışındaki satırlara dokunulmaz; böylece ekran baştan çizilmez, açık/kapalı durumları korunur.
/// </summary>
public static class ListeFarki
{
    /// <param name="hedef">Güncellenecek liste.</param>
    /// <param name="baslangic">Dilimin ilk indeksi.</param>
    /// <param name="eskiSayi">Dilimin şimdiki satır sayısı (liste sonunu aşarsa kırpılır).</param>
    /// <param name="yeni">Dilimin olması gereken satırları, sırasıyla.</param>
    /// <param name="ayni">İki satır aynı kalemi mi gösteriyor (anahtar karşılaştırması).</param>
    /// <remarks>
    /// Bittiğinde dilim <paramref name="yeni"/> ile aynı uzunluktadır; her konumda ya eşleşen
    /// eski örnek ya da yeni satır durur.
    /// </remarks>
    public static void Uygula<T>(
        ObservableCollection<T> hedef,
        int baslangic,
        int eskiSayi,
        IReadOnlyList<T> yeni,
        Func<T, T, bool> ayni)
    {
        baslangic = Math.Clamp(baslangic, 0, hedef.Count);
        eskiSayi = Math.Clamp(eskiSayi, 0, hedef.Count - baslangic);

        var eski = new List<T>(eskiSayi);
        for (var k = 0; k < eskiSayi; k++) eski.Add(hedef[baslangic + k]);

        // Pair each wanted row with the first unused old row of the same key.
        var kullanildi = new bool[eski.Count];
        var sonuc = new List<T>(yeni.Count);
        foreach (var y in yeni)
        {
            var eslesen = -1;
            for (var k = 0; k < eski.Count; k++)
            {
                if (!kullanildi[k] && ayni(eski[k], y))
                {
                    eslesen = k;
                    break;
                }
            }
            if (eslesen >= 0)
            {
                kullanildi[eslesen] = true;
                sonuc.Add(eski[eslesen]);
            }
            else
            {
                sonuc.Add(y);
            }
        }

        // Old rows with no counterpart go first, from the end so earlier indexes stay valid.
        var dilim = eski.Count;
        for (var k = eski.Count - 1; k >= 0; k--)
        {
            if (kullanildi[k]) continue;
            hedef.RemoveAt(baslangic + k);
            dilim--;
        }

        // The slice now holds only kept rows in their old order; move or insert into place.
        for (var i = 0; i < sonuc.Count; i++)
        {
            var istenen = sonuc[i];
            if (i < dilim && ReferenceEquals(hedef[baslangic + i], istenen)) continue;
            var bulunan = -1;
            for (var k = i + 1; k < dilim; k++)
            {
                if (ReferenceEquals(hedef[baslangic + k], istenen))
                {
                    bulunan = k;
                    break;
                }
            }
            if (bulunan >= 0)
            {
                hedef.Move(baslangic + bulunan, baslangic + i);
            }
            else
            {
                hedef.Insert(baslangic + i, istenen);
                dilim++;
            }
        }
    }
}
