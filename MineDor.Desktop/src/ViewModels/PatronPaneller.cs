/*
 * Builds the display-ready form of one dashboard card in a single pass inside the constructor:
 * metric rows with optional per-company breakdowns, the chart series with its brushes, headings,
 * description and company diagnostics. The caller's firmaAdi lookup turns company codes into
 * display names for breakdowns and diagnostics. Values are fixed once built, and the visibility
 * flags and brushes are worked out on each read from them. PatronPanoMetrigi forwards the row's
 * display values and adds that row's company breakdown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI.Text;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using static MineDor.Core.Patron.PatronRaporKurallari;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Pano kartının görünüme bağlanan hazır halidir: ham durum ile kart kuralları
/// bir kez çözülür.
/// </summary>
public sealed class PatronPanelGorunumu{
/// <summary>
/// Both arguments are required. firmaAdi is called once for each company value and each company
/// error.
/// </summary>
public PatronPanelGorunumu(PanoOgesi.Kart kart,Func<string,string> firmaAdi){
ArgumentNullException.ThrowIfNull(kart);ArgumentNullException.ThrowIfNull(firmaAdi);
var panel=kart.Panel;Panel=panel;Gorunum=kart.Gorunum;
HataMi=kart.Gorunum==KartGorunumu.Hata;Tiklanabilir=kart.Tiklanir;
// Metric rows exist only when the card shows figures. Company breakdowns are filled only when the
// card asks for them; otherwise each metric gets an empty list. A missing count unit falls back to
// "kayıt", and every amount, breakdown values included, is formatted with that metric's own unit.
Metrikler=kart.Rakamlar
 ?panel.Metrikler.Select(m=>new PatronPanoMetrigi(new PatronTutarSatiri(m.Etiket,m.Tutar,m.Adet,m.AdetBirimi??"kayıt",
   PatronFircalari.Vurgu(m.Vurgu),true,t=>m.Birim.Bicimle(t)),
  kart.FirmaDokumu?m.FirmaDegerleri.Select(d=>new PatronPanoFirmaDegeri(firmaAdi(d.FirmaKod),m.Birim.Bicimle(d.Tutar))).ToList()
  :[])).ToList()
 :[];
// The positive and negative colours depend on both the series type and the panel's Varlik.
var (artiRengi,eksiRengi)=PatronBicim.SeriRenkleri(panel.SeriTuru,panel.Varlik);
ArtiFircasi=PatronFircalari.Seri(artiRengi);EksiFircasi=PatronFircalari.Seri(eksiRengi);
// Each point's label is turned into a month label, and its three values are passed through
// unchanged.
Seri=panel.Seri.Select(s=>new CubukVerisi(PatronBicim.AyEtiketi(s.Etiket),s.Deger,s.IkinciDeger,s.UcuncuDeger)).ToList();
// Each panel series type has the chart type of the same shape; a plain bar is the fallback.
SeriTuru=panel.SeriTuru switch
{PatronSeriTuru.CiftYonlu=>CubukTuru.CiftYonlu,
 PatronSeriTuru.Yigin=>CubukTuru.Yigin,
 PatronSeriTuru.Uclu=>CubukTuru.Uclu,
 _=>CubukTuru.Tek};
// Makes three brushes, one for each position 1 to 3, even when the series is not three-part.
BacakFircalari=Enumerable.Range(1,3).Select(sira=>PatronFircalari.Seri(UcluBacakRengi(panel.SeriAlanlari,sira))).ToList();
// The chart shows only when figures are shown, the series is non-empty and CizilecekDegerVar finds
// something to draw. The title and description flags below also depend on this.
SeriGorunur=kart.Rakamlar&&panel.Seri.Count>0&&CizilecekDegerVar(panel.Seri);
// Null texts become empty strings so the Length checks in the flags below need no null test.
SeriBasligi=panel.SeriBasligi??"";
SeriAciklamasi=PatronMetin.SeriAciklamasi(panel.SeriTuru,panel.SeriAlanlari)??"";
Aciklama=kart.Aciklama??"";
Teshisler=panel.FirmaHatalari.Select(h=>new PatronPanoTeshisi(firmaAdi(h.FirmaKod),h.Mesaj)).ToList();
}
public PatronPanel Panel{get;}
public KartGorunumu Gorunum{get;}
public string Baslik=>Panel.Baslik;
public bool Tiklanabilir{get;}
public bool HataMi{get;}
public IReadOnlyList<PatronPanoMetrigi> Metrikler{get;}
public bool MetriklerGorunur=>Metrikler.Count>0;
public IReadOnlyList<CubukVerisi> Seri{get;}
public CubukTuru SeriTuru{get;}
public Brush ArtiFircasi{get;}
public Brush EksiFircasi{get;}
public IReadOnlyList<Brush> BacakFircalari{get;}
public bool SeriGorunur{get;}
public string SeriBasligi{get;}
public bool SeriBasligiGorunur=>SeriGorunur&&SeriBasligi.Length>0;
public string SeriAciklamasi{get;}
public bool SeriAciklamasiGorunur=>SeriGorunur&&SeriAciklamasi.Length>0;
public string Aciklama{get;}
public bool AciklamaGorunur=>Aciklama.Length>0;
public IReadOnlyList<PatronPanoTeshisi> Teshisler{get;}
public bool TeshisGorunur=>Teshisler.Count>0;
 // Kart zemini: Soluk (veri yok) nötr, Hata kırmızı zemin, diğerleri yüzey.
public Microsoft.UI.Xaml.Media.Brush KartFircasi=>
  Gorunum==KartGorunumu.Soluk?TemaFircalari.KartZeminIkincil:
  Gorunum==KartGorunumu.Hata?PatronFircalari.HataZemin
  :PatronFircalari.Yuzey;
public Brush BaslikFircasi=>Gorunum==KartGorunumu.Soluk
 ?PatronFircalari.Ikincil:PatronFircalari.Birincil;
/// <summary>
/// Error cards get a red description and all others the secondary colour.
/// </summary>
public Brush AciklamaFircasi=>HataMi?PatronFircalari.Kirmizi:PatronFircalari.Ikincil;
public Visibility OkGorunur=>Tiklanabilir?Visibility.Visible:Visibility.Collapsed;
/// <summary>
/// Gives the title, followed by " · " and the description when there is one.
/// </summary>
public override string ToString()=>
 Aciklama.Length>0?Baslik+" · "+Aciklama:Baslik;
}

public sealed record PatronPanoFirmaDegeri(string Ad,string Tutar);
public sealed record PatronPanoTeshisi(string FirmaAdi,string Mesaj);

/// <summary>Bir metrik satırı, bağlı olduğu kartın firma dökümüyle.</summary>
public sealed class PatronPanoMetrigi{
public PatronPanoMetrigi(PatronTutarSatiri satir,IReadOnlyList<PatronPanoFirmaDegeri> firmaDegerleri)
{Satir=satir;FirmaDegerleri=firmaDegerleri;}
public PatronTutarSatiri Satir{get;}
public string Etiket=>Satir.Etiket;
public string TutarMetni=>Satir.TutarMetni;
public string AdetMetni=>Satir.AdetMetni;
public bool AdetGorunur=>Satir.AdetGorunur;
public Brush Firca=>Satir.Firca;
public FontWeight Kalinlik=>Satir.Kalinlik;
public double Boyut=>Satir.Boyut;
public IReadOnlyList<PatronPanoFirmaDegeri> FirmaDegerleri{get;}
public bool FirmaDegerleriGorunur=>FirmaDegerleri.Count>0;
}
