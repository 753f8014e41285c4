/*
 * Base for report screens that wraps a report state object, passes on its loading, error and data
 * flags, and derives which of the loading screen, error screen, refresh indicator, error strip and
 * content is visible. Each time the state raises Degisti, the subclass's Yansit runs first, and
 * then change notifications fire for every derived property. Dispose unsubscribes and disposes the
 * state, so the screen owns it.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Core.Models;
using MineDor.Core.Patron;
namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Patron rapor ekranlarının ortak kabuğu: rapor durumunu izler, yükleme, hata ve
/// içerik görünürlüklerini ondan türetir ve durum değiştikçe bildirir.
/// </summary>
public abstract class PatronRaporEkrani : ObservableObject, IDisposable
{
private readonly MineDor.Core.Patron.IPatronRaporDurumu _durum;
private readonly string _altBaslik;
protected PatronRaporEkrani(MineDor.Core.Patron.IPatronRaporDurumu durum)
{
System.ArgumentNullException.ThrowIfNull(durum);
_durum=durum;
// This subscription is undone in Dispose.
_durum.Degisti+=Durum_Degisti;
}
public bool Yukleniyor=>_durum.Yukleniyor;
public string? Hata=>_durum.Hata;
public bool VeriVar=>_durum.VeriVar;
public bool HataVar=>!string.IsNullOrWhiteSpace(Hata);
/// <summary>
/// With data already shown, loading shows only a refresh indicator. For example, Yukleniyor true
/// and VeriVar true gives TazelemeGorunur true and YuklemeEkraniGorunur false.
/// </summary>
public bool TazelemeGorunur=>_durum.Yukleniyor && _durum.VeriVar;
public bool HataSeridiGorunur=>HataVar && _durum.VeriVar;
public bool YuklemeEkraniGorunur=>_durum.Yukleniyor && !_durum.VeriVar;
/// <summary>
/// The full error screen appears only with no data; when data exists, the error shows as a strip
/// instead.
/// </summary>
public bool HataEkraniGorunur=>!_durum.Yukleniyor && HataVar && !_durum.VeriVar;
public bool IcerikGorunur=>_durum.VeriVar;
public bool YenileEtkin=>!_durum.Yukleniyor;
public string YuklemeNotu=>"Muhasebe ve ticari kayıtlar okunuyor…";
public string AltBaslik
{get=>PatronGrupIciKurallari.AltBaslik(_altBaslik,ElemeDurumu.Konsolide,ElemeDurumu.Elenen);init=>_altBaslik=value;}
public bool AltBaslikGorunur=>!string.IsNullOrWhiteSpace(AltBaslik);
private PatronGrupIciKarti? _grupIciKarti;
public PatronGrupIciKarti? GrupIciKarti
{get=>_grupIciKarti;protected set{if(SetProperty(ref _grupIciKarti,value))OnPropertyChanged(nameof(GrupIciKartiGorunur));}}
public bool GrupIciKartiGorunur=>GrupIciKarti!=null;
/// <summary>
/// By default the screen is not consolidated and nothing is eliminated.
/// </summary>
protected virtual (bool Konsolide,PatronGrupIci? Elenen) ElemeDurumu=>(false,null);
protected abstract void Yansit();
public void HatayiKapat(){_durum.HatayiKapat();}
public void HataBildir(string mesaj){_durum.HataBildir(mesaj);}
public Task YukleAsync(bool yenile=false)=>_durum.YukleAsync(yenile);
private void Durum_Degisti(object? sender,EventArgs e)
{
// Yansit runs first so that subclass values are updated before bindings re-read.
Yansit();
OnPropertyChanged(nameof(Yukleniyor));OnPropertyChanged(nameof(Hata));OnPropertyChanged(nameof(VeriVar));OnPropertyChanged(nameof(HataVar));
OnPropertyChanged(nameof(TazelemeGorunur));OnPropertyChanged(nameof(HataSeridiGorunur));
OnPropertyChanged(nameof(YuklemeEkraniGorunur));OnPropertyChanged(nameof(HataEkraniGorunur));OnPropertyChanged(nameof(IcerikGorunur));
OnPropertyChanged(nameof(YenileEtkin));OnPropertyChanged(nameof(AltBaslik));OnPropertyChanged(nameof(AltBaslikGorunur));
}
public void Dispose(){_durum.Degisti-=Durum_Degisti;_durum.Dispose();GC.SuppressFinalize(this);}
}
